using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the game as the engine's player would: loads Main_Fier, then runs frames from commands
/// typed one a line on standard input, until the input ends or the game quits.
/// </summary>
public static class Program {

	public static void Main () {
		Scenes.Register();
		SceneManager.LoadScene("Main_Fier");
		// The first frame loads the scene at its end; the second is the scene's own first frame.
		Host.Frame();
		Host.Frame();
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null) {
			string command = line.Trim();
			string[] words = command.Split(' ');
			string rest = command.Substring(words[0].Length).Trim();
			float x, y;
			if (words[0] == "wait" && Number(rest, out x))
				Host.Run(x);
			else if (words[0] == "touch" && words.Length == 3 && Number(words[1], out x) && Number(words[2], out y))
				Input.touch = new Touch { position = new Vector2(x, y) };
			else if (command == "release")
				Input.touch = null;
			else if (words[0] == "click" && rest != "") {
				GUI.click = rest;
				Host.Frame();
			} else if (command == "screen")
				Print();
			else
				Console.WriteLine("commands: wait SECONDS | touch X Y | release | click TEXT | screen");
		}
	}

	static bool Number (string text, out float value) {
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	static void Print () {
		Console.WriteLine("scene: " + SceneManager.current);
		Console.WriteLine("gui: " + string.Join(" | ", GUI.drawn));
		var texts = Host.scene.Select(go => go.GetComponent<Text>()).Where(t => t != null).Select(t => t.text);
		var buttons = Host.scene.Select(go => go.GetComponent<Button>()).Where(b => b != null).Select(b => "[" + b.text + "]");
		Console.WriteLine("ui: " + string.Join(" | ", texts.Concat(buttons)));
		foreach (var go in Host.scene)
			Console.WriteLine("  " + go.name + " (" + go.tag + ") " + go.transform.position);
	}
}
