// Stand-in for Unity's UnityEngine.UI Text, Image and Button: what the scripts read and set, and
// for the host a pressed state that it holds down and lets go.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Button : MonoBehaviour
	{
		public bool pressed;

		protected bool IsPressed()
		{
			return pressed;
		}
	}
}
