// Stand-in for Unity's UnityEngine.SceneManagement: the build list, which the host registers, and
// loads asked for by index or name, carried out by Engine at the end of the frame.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
		public string name;
	}

	public static class SceneManager
	{
		public static List<string> names = new List<string>();
		public static List<System.Action> builders = new List<System.Action>();
		public static Scene active;
		public static int pending = -1;

		public static void LoadScene(int sceneBuildIndex)
		{
			pending = sceneBuildIndex;
		}

		public static void LoadScene(string sceneName)
		{
			LoadScene(names.IndexOf(sceneName));
		}

		public static Scene GetActiveScene()
		{
			return active;
		}
	}
}
