// Stand-in for the Unity engine's UnityEngine.UI, written from the scripts' calls and from what
// the scenes wire to a button.
namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}

	/// <summary>
	/// A UI button: its text, and what a click on it calls, wired as the inspector would.
	/// </summary>
	public class Button : MonoBehaviour {
		public string text;
		public System.Action onClick;

		void Update () {
			if (GUI.click != text)
				return;
			GUI.click = null;
			onClick();
		}
	}
}
