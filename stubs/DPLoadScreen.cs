// Stand-in for the DPLoadScreen load-screen asset: it loads the named scene through SceneManager;
// no load screen is drawn.
using UnityEngine.SceneManagement;

public class DPLoadScreen
{
	public static DPLoadScreen Instance = new DPLoadScreen();

	public void LoadLevel(string levelName, bool showLoadScreen, string loadScreenName)
	{
		SceneManager.LoadScene(levelName);
	}
}
