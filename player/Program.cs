// The host: does Unity's part for this game. Reads one command a line: tap NAME, wait SECONDS, show.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// One frame runs before the first command, so Start has already run on the start scene;
	/// reading stops at the end of input or after Application.Quit.
	/// </summary>
	public static void Main(string[] args)
	{
		Prefabs.Register();
		Prefabs.StartScene();
		Host.Frame();
		string line;
		while (!Host.QuitCalled && (line = Console.ReadLine()) != null)
			Console.Write(Run(line));
	}

	public static string Run(string line)
	{
		// Splits into at most two words, so "tap A B" taps an object named "A B".
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return "";
		if (words[0] == "tap" && words.Length == 2)
			return Tap(words[1]);
		if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
		{
			Wait(seconds);
			return "";
		}
		if (words[0] == "show")
			return Show();
		return "commands: tap NAME, wait SECONDS, show\n";
	}

	public static void Wait(float seconds)
	{
		// Sixty frames a second, rounded: wait 0.1 runs 6 frames, wait 0.01 runs 1, and wait 0
		// runs none.
		for (int frame = 0; frame < Math.Round(seconds * 60f) && !Host.QuitCalled; frame++)
			Host.Frame();
	}

	public static string Tap(string name)
	{
		// Takes the newest match, as Physics.Raycast does. Press and release each get their own
		// frame, so the game sees a button-down and then a button-up.
		GameObject button = Host.ActiveObjects().LastOrDefault(go => go.name == name && Tappable(go));
		if (button == null)
			return "nothing to tap named " + name + "\n";
		Host.Press(button.transform.position);
		Host.Frame();
		Host.Release();
		Host.Frame();
		return Host.QuitCalled ? "the game has quit\n" : "";
	}

	public static string Show()
	{
		StringBuilder screen = new StringBuilder();
		foreach (GameObject go in Host.ActiveObjects())
			if (go.GetComponent<TextMesh>() != null)
				screen.AppendLine(go.name + ": " + go.GetComponent<TextMesh>().text.Replace("\n", " / "));
		screen.AppendLine("tap: " + string.Join(" ", Host.ActiveObjects().Where(Tappable).Select(go => go.name).Distinct()));
		return screen.ToString();
	}

	static bool Tappable(GameObject go)
	{
		return go.GetComponent<Collider>() != null && go.GetComponent<Collider>().enabled;
	}
}
