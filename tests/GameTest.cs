// Enters the game scene as the example builds it, with a data folder of its own, and drives it
// with the example's input commands, as a player does.
using System;
using System.IO;
using System.Reflection;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's and the game's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable {
	private readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();
	protected readonly string dir = Directory.CreateTempSubdirectory().FullName;

	protected GameTest() {
		foreach (FieldInfo field in typeof(scr__GameMaster).GetFields(BindingFlags.Public | BindingFlags.Static))
			field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		Application.persistentDataPath = dir;
		Time.timeScale = 1f;
		Engine.heldKeys.Clear();
		Engine.sceneBuilder = Scenes.Build;
		PlayGamesPlatform.offline = false;
		PlayGamesPlatform.Instance.SignOut();
		Console.SetOut(output);
	}

	// Loads the game scene and runs its first frame.
	protected static void Enter() {
		Engine.LoadScene(Scenes.Game);
		Run("");
	}

	protected static void Run(params string[] lines) {
		foreach (string line in lines)
			Program.Command(line);
	}

	protected static T Get<T>(string name) where T : class {
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static string TextOf(string name) {
		return Get<Text>(name).text;
	}

	public void Dispose() {
		Console.SetOut(console);
		Directory.Delete(dir, true);
	}
}
