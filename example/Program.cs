// The start: loads the splash scene, then reads the player's input from standard input, one line
// each, runs a frame after each and prints what changed on screen. See README.md for the commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// Seconds in a frame; "wait 0.05" runs round(0.05 × 60) = 3 frames.
	/// </summary>
	public const float Frame = 1f / 60f;

	/// <summary>
	/// Last state printed per object, so an object is printed only when its state first appears or
	/// when it changes.
	/// </summary>
	private static readonly Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();
	/// <summary>
	/// Both start null, so the first print shows them.
	/// </summary>
	private static string gravity;
	private static string volume;

	public static void Main(string[] args) {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Application.persistentDataPath = args.Length > 0 ? args[0] : Directory.GetCurrentDirectory();
		// Loading wakes the splash's scripts without running a frame, so the first print shows the
		// screen before any input.
		Scenes.Start();
		PrintChanges();
		string line;
		while ((line = Console.ReadLine()) != null) {
			// A failing command is printed and input goes on; if it fails before its frame, no
			// frame runs for it.
			try {
				Command(line);
			}
			catch (Exception e) {
				Console.WriteLine("error: " + e.Message);
			}
			PrintChanges();
		}
	}

	/// <summary>
	/// Passes one line of the player's input on, then runs its frames.
	/// </summary>
	public static void Command(string line) {
		// Extra spaces are dropped; an empty line only runs one frame.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : string.Empty;
		if (command == "wait") {
			// "wait" skips the closing frame that the other commands run, so "wait 0" runs none.
			int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Frame);
			for (int i = 0; i < frames; i++)
				Engine.RunFrame(Frame);
			return;
		}
		if (command == "key") {
			// A key stays held until "key" alone releases every key.
			if (words.Length > 1)
				Engine.heldKeys.Add(Enum.Parse<KeyCode>(words[1]));
			else
				Engine.heldKeys.Clear();
		}
		else if (command == "touch") {
			// The collider gets an object of its own, tagged by the third word, e.g. "touch
			// FinishLine Player".
			Collider2D other = new GameObject("Collider").AddComponent<Collider2D>();
			other.tag = words[2];
			Find(words[1]).SendMessage("OnTriggerEnter2D", other);
		}
		else if (command == "set") {
			// A GameObject field gets a new object named by the value ("set playerClone Ball");
			// other fields get the value converted, e.g. "set timeLeft 12.5".
			FieldInfo field = typeof(scr__GameMaster).GetField(words[1]) ?? throw new ArgumentException("no field " + words[1]);
			field.SetValue(null, field.FieldType == typeof(GameObject) ? new GameObject(words[2])
				: Convert.ChangeType(words[2], field.FieldType, CultureInfo.InvariantCulture));
		}
		else if (command != string.Empty) {
			// Other lines name an object, its method and an optional argument, as in
			// "SettingManager Inspector_ChangeSoundFX 5".
			Find(command).SendMessage(words[1], words.Length > 2 ? words[2] : null);
		}
		Engine.RunFrame(Frame);
	}

	private static GameObject Find(string name) {
		return GameObject.Find(name) ?? throw new ArgumentException("no object " + name);
	}

	private static void PrintChanges() {
		foreach (GameObject o in Engine.sceneObjects) {
			string state = Describe(o);
			if (state != null && (!shown.TryGetValue(o, out string before) || before != state))
				Console.WriteLine(o.name + ": " + state);
			shown[o] = state;
		}
		Print("gravity", Physics2D.gravity.ToString(), ref gravity);
		Print("volume", AudioListener.volume.ToString("0.##", CultureInfo.InvariantCulture), ref volume);
	}

	private static void Print(string what, string now, ref string before) {
		if (now != before)
			Console.WriteLine(what + ": " + now);
		before = now;
	}

	// What a player sees of an object; null for one with nothing to see.
	private static string Describe(GameObject o) {
		// A shown white Text "Hi" of size 14 reads "shown, "Hi" size 14 colour (1, 1, 1, 1)";
		// newlines are escaped to keep each state on one line.
		List<string> parts = new List<string>();
		Text text = o.GetComponent<Text>();
		if (text != null)
			parts.Add("\"" + text.text.Replace("\n", "\\n") + "\" size " + text.fontSize + " colour " + text.color);
		Image image = o.GetComponent<Image>();
		if (image != null)
			parts.Add("image colour " + image.color + (image.sprite == null ? string.Empty : " sprite " + image.sprite.name));
		Button button = o.GetComponent<Button>();
		if (button != null)
			parts.Add(button.interactable ? "enabled" : "disabled");
		Slider slider = o.GetComponent<Slider>();
		if (slider != null)
			parts.Add("value " + slider.value.ToString(CultureInfo.InvariantCulture));
		Toggle toggle = o.GetComponent<Toggle>();
		if (toggle != null)
			parts.Add(toggle.isOn ? "on" : "off");
		if (parts.Count == 0)
			return null;
		return (o.activeSelf ? "shown, " : "hidden, ") + string.Join(", ", parts);
	}
}
