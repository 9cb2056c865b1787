// One test for each thing the game does, from the splash screen to the credits.
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test starts from statics reset by GameTest and a data folder of its own, so saved records
/// never carry over.
/// </summary>
public class JobTests : GameTest {

	[Fact]
	public void Splash_FadesInAndOut_ThenLoadsTheGameScene() {
		Scenes.Start();
		// 0.4 s is 24 frames; the splash's alpha is expected near one half here on the way in, and
		// again at 3.6 s on the way out.
		Run("wait 0.4");
		Assert.InRange(Get<Image>("Splash").color.a, 0.45f, 0.55f);
		Run("wait 3.2");
		Assert.InRange(Get<Image>("Splash").color.a, 0.45f, 0.55f);
		// No TapToContinue yet means the game scene is still not loaded at 3.6 s; by 4.8 s it has
		// replaced the splash.
		Assert.Null(GameObject.Find("TapToContinue"));
		Run("wait 1.2");
		Assert.Null(GameObject.Find("Splash"));
		Assert.Equal("Tap To Start", TextOf("TapToContinue"));
	}

	[Fact]
	public void TapPrompt_SaysStartOnEnteringTheScene_AndContinueAfterTheFirstTap() {
		Enter();
		Assert.Equal("Tap To Start", TextOf("TapToContinue"));
		Run("TapToContinue Inspector_setJustStartedToFalse");
		Assert.Equal("Tap To Continue", TextOf("TapToContinue"));
		// Entering again makes a new GameMaster, whose Awake sets justStarted back to true; the
		// prompt is expected to say "Tap To Start" again.
		Enter();
		Assert.Equal("Tap To Start", TextOf("TapToContinue"));
	}

	[Fact]
	public void FontSizes_AreSetOnceAtStart() {
		Enter();
		Assert.Equal(60, Get<Text>("InGameStatus").fontSize);
		Assert.Equal(110, Get<Text>("LoadingScreen").fontSize);
		Assert.Equal(30, Get<Text>("FailedMessage").fontSize);
		// The frame after this change leaves 20 in place, so the sizes are not set again each
		// frame.
		Get<Text>("InGameStatus").fontSize = 20;
		Run("");
		Assert.Equal(20, Get<Text>("InGameStatus").fontSize);
	}

	[Fact]
	public void Hud_ShowsDashesOutsidePlay_AndTheStateInPlay() {
		Enter();
		Assert.Equal("Orbs: 0\nLevel: -\nTime: -\n", TextOf("InGameStatus"));
		Run("set isGamePlay true", "set playerClone Ball", "set OrbCollected 4", "set mazeLevel 3", "set timeLeft 12.5", "set isNewHighScore true");
		Assert.Equal("Orbs: 4\nLevel: 3 (HighScore)\nTime: 12.50\n", TextOf("InGameStatus"));
	}

	[Fact]
	public void Gravity_TurnsWithTheKeysAndThePad() {
		Enter();
		Run("wait 0.1");
		Assert.Equal("(0, -9.81)", Physics2D.gravity.ToString());
		// The expected vector keeps the length 9.81, turned about 22.5 degrees: 9.81 × sin 22.5° ≈
		// 3.75 and 9.81 × cos 22.5° ≈ 9.06.
		Run("key E");
		Assert.Equal("(-3.75, -9.06)", Physics2D.gravity.ToString());
		// With the key released and pad input 1 sent, gravity is expected to point straight down,
		// and it stays so through 12 frames after pad input 0.
		Run("key", "GravityChanger getMobileInput 1");
		Assert.Equal("(0, -9.81)", Physics2D.gravity.ToString());
		Run("GravityChanger getMobileInput 0", "wait 0.2");
		Assert.Equal("(0, -9.81)", Physics2D.gravity.ToString());
	}

	[Fact]
	public void FinishLine_ShowsTheTransition_ThenAfterAMomentStartsTheNextLevelWithBonusTime() {
		Enter();
		Run("set isGamePlay true", "set playerClone Ball", "set mazeLevel 1", "set timeLeft 20", "set mazeSize 5");
		Run("touch FinishLine Player");
		// If the touch set the transition's alpha to 1, one frame of its Update leaves 1 − 1.25/60
		// ≈ 0.979, which is above 0.9.
		Assert.True(GameObject.Find("LoadingScreen").activeSelf);
		Assert.True(Get<Image>("SceneTransition").color.a > 0.9f);
		Assert.Equal(1f, scr__GameMaster.mazeLevel);
		// Three frames later the level is 2, the size is 5 + 1 = 6 and the time is 20 + 10 = 30,
		// with the bonus line shown for 2 seconds; 2.1 s more clears it.
		Run("wait 0.05");
		Assert.Equal(2f, scr__GameMaster.mazeLevel);
		Assert.Equal(6, scr__GameMaster.mazeSize);
		Assert.True(scr__GameMaster.createLevel);
		Assert.Equal("Orbs: 0\nLevel: 2\nTime: 30.00\n               +10.00", TextOf("InGameStatus"));
		Run("wait 2.1");
		Assert.Equal("Orbs: 0\nLevel: 2\nTime: 30.00\n", TextOf("InGameStatus"));
	}

	[Fact]
	public void ContinueOptions_FollowTheVideoUseAndTheOrbs() {
		Enter();
		// Five orbs of five required enable both options; one video used and only 4 orbs disable
		// both.
		Run("set requiredOrbs 5", "set OrbCollected 5");
		Assert.True(Get<Button>("WatchVideoButton").interactable);
		Assert.True(Get<Button>("UseOrbsButton").interactable);
		Assert.Equal("Free Continue", TextOf("WatchVideo"));
		Assert.Equal("Consume 5 Orbs", TextOf("UseOrbs"));
		Run("set chanceUsed_video 1", "set OrbCollected 4");
		Assert.False(Get<Button>("WatchVideoButton").interactable);
		Assert.False(Get<Button>("UseOrbsButton").interactable);
		Assert.Equal("You have used", TextOf("WatchVideo"));
	}

	[Fact]
	public void EndOfGame_ShowsTheLevelTheHighScoreAndTheRankOfThatLevel() {
		Enter();
		Run("set mazeLevel 12", "set isNewHighScore true");
		Assert.Equal("LEVEL : 12   New HighScore!\nRANK: Adept", TextOf("EndGameStats"));
	}

	[Fact]
	public void Records_AreSavedAtTheEnd_AndLoadedBackWhenTheSceneStarts() {
		Enter();
		// Save writes into the test's folder; the statics are zeroed by hand, so their values
		// after Enter can only come from that file.
		Run("set mazeType 2", "set mazeLevel 8", "set totalGames_Hexo 1", "set OrbCollected 3", "DataManager Save");
		scr__GameMaster.totalGames_Hexo = 0;
		scr__GameMaster.OrbCollected = 0;
		Enter();
		Assert.Equal(8f, Get<scr_DataManager>("DataManager").bestLevel_Hexo);
		Assert.Equal(1, scr__GameMaster.totalGames_Hexo);
		Assert.Equal(3f, scr__GameMaster.OrbCollected);
	}

	[Fact]
	public void Statistics_ShowThePickedType_AndDisableItsButton() {
		Enter();
		// With one game at level 12, that level shows as both best and average; the button sound
		// is the clip that Scenes names "button".
		Run("set mazeType 3", "set mazeLevel 12", "set totalGames_Tripo 1", "DataManager Save", "Statistic Inspector_showType 3");
		Assert.Equal("Tripo Maze\n\nBest Rank:                Adept\nBest Level:              12\n\nAverage Rank:       Adept\nAverage Level:     12\n\nTotal Games:          1\n", TextOf("Statistic"));
		Assert.False(Get<Button>("TripoButton").interactable);
		Assert.True(Get<Button>("QuadoButton").interactable);
		Assert.Contains("sound button", output.ToString());
	}

	[Fact]
	public void ResetRecords_WipesOnTheNinthTap_KeepingTheOrbs() {
		Enter();
		Run("set mazeType 1", "set mazeLevel 12", "set totalGames 1", "set OrbCollected 6", "DataManager Save");
		// Eight taps keep the records; the ninth wipes them, and each of the nine prints a button
		// sound.
		for (int tap = 1; tap <= 8; tap++)
			Run("ResetRecords Inspector_Reset");
		Assert.Equal(12f, Get<scr_DataManager>("DataManager").bestLevel);
		Run("ResetRecords Inspector_Reset");
		Assert.Equal(0f, Get<scr_DataManager>("DataManager").bestLevel);
		Assert.Equal(0, scr__GameMaster.totalGames);
		Assert.Equal(9, output.ToString().Split('\n').Count(l => l.StartsWith("sound button")));
		// The orbs collected survive both the wipe and the reload.
		Enter();
		Assert.Equal(0f, Get<scr_DataManager>("DataManager").bestLevel);
		Assert.Equal(6f, scr__GameMaster.OrbCollected);
	}

	[Fact]
	public void Settings_AreAppliedSavedReadBack_AndRestoredToDefaults() {
		Enter();
		// With an empty data folder the defaults show: sensitivity 8, sound 10 and the pad on.
		Assert.Equal(8f, Get<Slider>("SensitivitySlider").value);
		Assert.Equal(10f, Get<Slider>("SoundFXSlider").value);
		Assert.True(Get<Toggle>("DisplayPadToggle").isOn);
		Run("SettingManager Inspector_ChangeSoundFX 5", "SettingManager Inspector_DisplayPad false", "SettingManager Inspector_DisplaySnowFlake false", "SettingManager Inspector_ChangeSensitivity 10");
		// Sound slider 5 is expected to give volume 0.5, and sensitivity 10 to give 0.02.
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.Equal(0f, Get<Image>("RightPad").color.a);
		Assert.False(GameObject.Find("SnowFlake").activeSelf);
		Assert.Equal(0.02f, scr_SettingManager.sensitivity, 4);
		Enter();
		Assert.Equal(5f, Get<Slider>("SoundFXSlider").value);
		Assert.Equal(10f, Get<Slider>("SensitivitySlider").value);
		Assert.False(Get<Toggle>("DisplayPadToggle").isOn);
		Assert.Equal(0.5f, AudioListener.volume);
		// The defaults put the sound back to 10, the volume to 1 and the snowflake back on screen.
		Run("SettingManager Inspector_DefaultSetting");
		Assert.Equal(10f, Get<Slider>("SoundFXSlider").value);
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(GameObject.Find("SnowFlake").activeSelf);
	}

	[Fact]
	public void PlayGames_SignsInAtStart_AndOpensTheLeaderboard() {
		Enter();
		// GameTest turns offline off, so the start sign-in succeeds and the button offers signing
		// out.
		Assert.Equal("Successfully Sign In", TextOf("FailedMessage"));
		Assert.Equal("Sign Out", TextOf("SignInOut"));
		Assert.Equal("signOut", Get<Image>("SignInOutButton").sprite.name);
		Run("GooglePlay Inspector_GooglePlayLeaderBoard");
		Assert.Contains("leaderboards:", output.ToString());
		Run("GooglePlay Inspector_ResetFailedMessage");
		Assert.Equal(string.Empty, TextOf("FailedMessage"));
	}

	[Fact]
	public void ScoreReporting_ReachesTheTypesLeaderboardAndAchievements() {
		Enter();
		// The stub keeps reports only while signed in; level 25 of type 2 is expected on the Hexo
		// board, with the 21 achievement but not the 31.
		Run("set mazeType 2", "set mazeLevel 25", "GooglePlayUpdater GooglePlayLeaderboard", "GooglePlayUpdater GooglePlayAchievement");
		Run("GooglePlay Inspector_GooglePlayLeaderBoard", "GooglePlay Inpector_GooglePlayAcheivement");
		string shown = output.ToString();
		Assert.Contains("LEADERBOARD_ID_HEXO 25", shown);
		Assert.Contains("ACHIEVEMENT_ID_GENERAL 100", shown);
		Assert.Contains("ACHIEVEMENT_ID_HEXO_21 100", shown);
		Assert.DoesNotContain("ACHIEVEMENT_ID_HEXO_31", shown);
	}

	[Fact]
	public void About_FillsTheCredits() {
		Enter();
		// Only the opening word of the credits is checked.
		Assert.StartsWith("Programming:", TextOf("About"));
	}
}
