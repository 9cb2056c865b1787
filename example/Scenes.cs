// The game's two scenes, built in code as the engine would load them from the scene files: each
// script on an object of its own, and each public field pointing to an object that holds what the
// script reads. Two scripts that mean the same screen element share its object.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	public const string Splash = "Splash";
	public const string Game = "Game";

	// Registers the scenes with the engine and loads the first.
	public static void Start() {
		Engine.sceneBuilder = Build;
		Engine.LoadScene(Splash);
	}

	// The build holds two scenes: the splash, and the game scene under whatever name the splash
	// asks for it.
	public static void Build(string scene) {
		if (scene == Splash)
			BuildSplash();
		else
			BuildGame();
	}

	private static void BuildSplash() {
		GameObject splash = Ui<Image>("Splash");
		splash.AddComponent<scr_SplashScreen>().splashScreen = splash;
	}

	private static void BuildGame() {
		Script<scr__GameMaster>("GameMaster");
		GameObject dataManager = Script<scr_DataManager>("DataManager").gameObject;

		// The clips are blank: the speakers only name them.
		GameObject audioManager = new GameObject("AudioManager");
		audioManager.AddComponent<AudioSource>();
		AudioClip[] clips = new AudioClip[5];
		for (int i = 0; i < clips.Length; i++)
			clips[i] = new AudioClip { name = i == 4 ? "button" : "soundFX" + i };
		audioManager.AddComponent<scr_AudioManager>().soundFX = clips;

		GameObject loadingScreen = Ui<Text>("LoadingScreen");
		loadingScreen.AddComponent<scr_LoadingScreen>();
		loadingScreen.SetActive(false);
		GameObject sceneTransition = Ui<Image>("SceneTransition");
		sceneTransition.AddComponent<scr_SceneTransition>();
		scr__GameMaster.GUI_LoadingScreen = loadingScreen;
		scr__GameMaster.sceneTransition = sceneTransition;

		scr_FinishLine finishLine = Script<scr_FinishLine>("FinishLine");
		finishLine.LoadingScreenPrefab = loadingScreen;
		finishLine.SceneTransition = sceneTransition;

		// A script that fills one text sits on that text's object.
		GameObject hud = Ui<Text>("InGameStatus");
		hud.AddComponent<scr_inGameStatus>().inGameStatus = hud.GetComponent<Text>();
		GameObject endGameStats = Ui<Text>("EndGameStats");
		endGameStats.AddComponent<scr_EndGameStats>().endGameStatus = endGameStats.GetComponent<Text>();
		GameObject tapToContinue = Ui<Text>("TapToContinue");
		tapToContinue.AddComponent<scr_TapToContinue>().message = tapToContinue.GetComponent<Text>();
		GameObject about = Ui<Text>("About");
		about.AddComponent<scr_showAbout>().message = about.GetComponent<Text>();

		GameObject statistic = Ui<Text>("Statistic");
		scr_ShowStatistic showStatistic = statistic.AddComponent<scr_ShowStatistic>();
		showStatistic.message = statistic.GetComponent<Text>();
		showStatistic.dataManager = dataManager;
		showStatistic.button_Quado = Ui<Button>("QuadoButton");
		showStatistic.button_Hexo = Ui<Button>("HexoButton");
		showStatistic.button_Tripo = Ui<Button>("TripoButton");
		showStatistic.audioManagerPrefab = audioManager;

		scr_ResetRecords resetRecords = Script<scr_ResetRecords>("ResetRecords");
		resetRecords.GUI_Statistic = statistic;
		resetRecords.audioManager = audioManager;
		resetRecords.dataManager = dataManager;

		scr_GUI_ChanceOption chanceOption = Script<scr_GUI_ChanceOption>("ChanceOption");
		chanceOption.GUI_ButtonWatchVideo = Ui<Button>("WatchVideoButton");
		chanceOption.GUI_ButtonUseOrbs = Ui<Button>("UseOrbsButton");
		chanceOption.GUI_MessageWatchVideo = Ui<Text>("WatchVideo");
		chanceOption.GUI_MessageUseOrbs = Ui<Text>("UseOrbs");
		chanceOption.GUI_SaveOrNot = Ui<Text>("SaveOrNot");

		scr_GooglePlay googlePlay = Script<scr_GooglePlay>("GooglePlay");
		googlePlay.sprite_signIn = new Sprite { name = "signIn" };
		googlePlay.sprite_signOut = new Sprite { name = "signOut" };
		googlePlay.GUI_GooglePlay = new GameObject("GooglePlayMenu");
		googlePlay.Button_SignInOut = Ui<Image>("SignInOutButton");
		googlePlay.Button_SignInOut.GetComponent<Image>().sprite = googlePlay.sprite_signIn;
		googlePlay.Text_SignInOut = Ui<Text>("SignInOut");
		googlePlay.Text_SignInOut.GetComponent<Text>().text = "Sign In";
		googlePlay.Text_SignInFailed = Ui<Text>("FailedMessage");
		googlePlay.Button_Leaderboard = Ui<Button>("LeaderboardButton");
		googlePlay.Button_Achievement = Ui<Button>("AchievementButton");
		googlePlay.dataManager = dataManager;

		Script<scr_GooglePlayUpdater>("GooglePlayUpdater");

		scr_GravityChanger gravityChanger = Script<scr_GravityChanger>("GravityChanger");
		gravityChanger.playerPrefab = new GameObject("PlayerPrefab");
		gravityChanger.playerTransform = gravityChanger.playerPrefab.AddComponent<Transform>();

		scr_SettingManager settingManager = Script<scr_SettingManager>("SettingManager");
		settingManager.rightPad = Ui<Image>("RightPad");
		settingManager.leftPad = Ui<Image>("LeftPad");
		settingManager.dataManager = dataManager;
		settingManager.GUI_Sensitivity = Ui<Slider>("SensitivitySlider");
		settingManager.GUI_SlidingSpeed = Ui<Slider>("SlidingSpeedSlider");
		settingManager.GUI_FallingSpeed = Ui<Slider>("FallingSpeedSlider");
		settingManager.GUI_SoundFX = Ui<Slider>("SoundFXSlider");
		settingManager.GUI_DisplayPad = Ui<Toggle>("DisplayPadToggle");
		settingManager.GUI_DisplaySnow = Ui<Toggle>("DisplaySnowToggle");
		settingManager.SnowFlake = Ui<Image>("SnowFlake");

		// Each field names its text: GUI_About is the object About, made here if no script has it.
		scr_FontManager fontManager = Script<scr_FontManager>("FontManager");
		foreach (FieldInfo field in typeof(scr_FontManager).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
			string name = field.Name.Substring("GUI_".Length);
			field.SetValue(fontManager, GameObject.Find(name) ?? Ui<Text>(name));
		}
	}

	private static T Script<T>(string name) where T : MonoBehaviour, new() {
		return new GameObject(name).AddComponent<T>();
	}

	private static GameObject Ui<T>(string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>().gameObject;
	}
}
