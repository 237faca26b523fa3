// Stand-in for the Unity engine's UnityEngine.SceneManagement, written from the scripts' calls.
// There are no scene files: the host registers a builder for each scene name.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		/// <summary>
		/// The running scene's name.
		/// </summary>
		public static string current;
		static string next;

		/// <summary>
		/// The load waits for the end of the frame, as the engine's does.
		/// </summary>
		public static void LoadScene (string sceneName) {
			next = sceneName;
		}

		/// <summary>
		/// At the end of the frame: clears the running scene and builds the one asked for.
		/// </summary>
		internal static void Load () {
			if (next == null)
				return;
			foreach (var go in Host.scene)
				go.inScene = false;
			current = next;
			next = null;
			scenes[current]();
		}
	}
}
