// The rules and error paths that the jobs rest on, grouped by the part that holds them.
using System.IO;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class RuleTests : GameTest {

	[Fact]
	public void Save_KeepsARunningAverage_AndAHighScoreOnlyOnABetterLevel_ForItsTypeAlone() {
		Enter();
		Run("set mazeType 2", "set mazeLevel 8", "set totalGames_Hexo 1", "DataManager Save");
		Run("set mazeType 1", "set mazeLevel 4", "set totalGames 1", "set isNewHighScore false", "DataManager Save");
		// The first type-1 save at 4 beats no earlier type-1 best, so the flag is raised.
		Assert.True(scr__GameMaster.isNewHighScore);
		Run("set mazeLevel 2", "set totalGames 2", "set isNewHighScore false", "DataManager Save");
		// Level 2 is below the stored best of 4, so the flag that was cleared beforehand stays
		// false.
		Assert.False(scr__GameMaster.isNewHighScore);
		Run("set mazeLevel 6", "set totalGames 3", "DataManager Save");
		// Entering again makes the assertions below read what the save kept rather than the live
		// fields.
		Enter();
		scr_DataManager data = Get<scr_DataManager>("DataManager");
		Assert.Equal(6f, data.bestLevel);
		Assert.Equal(4f, data.averageLevel);
		Assert.Equal(8f, data.bestLevel_Hexo);
		Assert.Equal(1, data.totalGames_Hexo);
	}

	[Fact]
	public void Load_OfAMissingOrBrokenFile_HandsZerosToTheGameMaster() {
		// These values are set before entering with no save file, so seeing zeros afterwards shows
		// the load wrote them over.
		scr__GameMaster.totalGames_Tripo = 4;
		scr__GameMaster.OrbCollected = 9;
		Enter();
		Assert.Equal(0, scr__GameMaster.totalGames_Tripo);
		Assert.Equal(0f, scr__GameMaster.OrbCollected);
		// Content that is not JSON must end the same way as a missing file.
		File.WriteAllText(Path.Combine(dir, "playerInfo.dat"), "not json");
		scr__GameMaster.totalGames = 4;
		Enter();
		Assert.Equal(0, scr__GameMaster.totalGames);
	}

	[Fact]
	public void Rank_IsADashAt0_UltimaAt70_AndHackerPastIt() {
		Enter();
		// Level 0 gives a dash, 70 is the highest level asserted to read Ultima, and 71 is one
		// past it.
		Run("set mazeLevel 0");
		Assert.EndsWith("RANK: -", TextOf("EndGameStats"));
		Run("set mazeLevel 70");
		Assert.EndsWith("RANK: Ultima", TextOf("EndGameStats"));
		Run("set mazeLevel 71");
		Assert.EndsWith("RANK: Hacker", TextOf("EndGameStats"));
	}

	[Fact]
	public void Gravity_WrapsAt16And1_AndEAndRTogetherCancel() {
		Enter();
		scr_GravityChanger changer = Get<scr_GravityChanger>("GravityChanger");
		// Stepping down from 16 lands on 1, whose gravity is (0, 9.81), and stepping up from 1
		// lands back on 16.
		changer.gravityDirection = 16;
		changer.gravityDirectionChange(-1);
		Assert.Equal(1, changer.gravityDirection);
		Assert.Equal("(0, 9.81)", Physics2D.gravity.ToString());
		changer.gravityDirectionChange(1);
		Assert.Equal(16, changer.gravityDirection);
		// With both keys held for 0.2 seconds the direction ends where it began, so the two turns
		// cancel.
		Engine.heldKeys.Add(KeyCode.E);
		Engine.heldKeys.Add(KeyCode.R);
		Run("wait 0.2");
		Assert.Equal(16, changer.gravityDirection);
	}

	[Fact]
	public void Gravity_TurnsAtMostOncePerCooldown() {
		Enter();
		// After sensitivity 5 is set, a single press of E turns the direction to 10.
		Run("SettingManager Inspector_ChangeSensitivity 5", "wait 0.1", "key E");
		scr_GravityChanger changer = Get<scr_GravityChanger>("GravityChanger");
		Assert.Equal(10, changer.gravityDirection);
		// A 0.03 second wait falls inside the cooldown, so the direction is still 10.
		Run("wait 0.03");
		Assert.Equal(10, changer.gravityDirection);
		Run("");
		Assert.Equal(11, changer.gravityDirection);
	}

	[Fact]
	public void FinishLine_IgnoresAnotherTag() {
		Enter();
		// A touch tagged Enemy must neither raise the level nor show the loading screen.
		Run("set mazeLevel 1", "touch FinishLine Enemy", "wait 0.1");
		Assert.Equal(1f, scr__GameMaster.mazeLevel);
		Assert.False(GameObject.Find("LoadingScreen").activeSelf);
	}

	[Fact]
	public void ResetTaps_CountAgainAfterRestore_AndSoundWhilePaused() {
		Enter();
		// Nine taps are made before the restore, so the count starts again and the tap after it
		// must not wipe the best of 5.
		for (int tap = 1; tap <= 9; tap++)
			Run("ResetRecords Inspector_Reset");
		Run("ResetRecords Inspector_restoreTapTimes", "set mazeType 1", "set mazeLevel 5", "set totalGames 1", "DataManager Save");
		// With time scale 0 the tap must still leave the sound-button line, at volume 1, as the
		// last output.
		Time.timeScale = 0f;
		Run("ResetRecords Inspector_Reset");
		Assert.Equal(5f, Get<scr_DataManager>("DataManager").bestLevel);
		Assert.Equal(0f, Time.timeScale);
		Assert.EndsWith("sound button, volume 1\n", output.ToString().Replace("\r", ""));
	}

	[Fact]
	public void SigningOut_SavesFalse_AndTheScreensAreRefused() {
		const string refused = "Please sign in to save your progress, scores and achievements";
		Enter();
		Run("GooglePlay Inspector_GooglePlaySignInOut");
		Assert.Equal("Successfully Sign Out", TextOf("FailedMessage"));
		// Entering again reads the saved signed-out status, so the button offers Sign In.
		Enter();
		Assert.Equal("Sign In", TextOf("SignInOut"));
		Run("GooglePlay Inspector_GooglePlayLeaderBoard");
		Assert.Equal(refused, TextOf("FailedMessage"));
		// Both the leaderboard and the achievement screens give the same refusal and print no
		// listing.
		Run("GooglePlay Inspector_ResetFailedMessage", "GooglePlay Inpector_GooglePlayAcheivement");
		Assert.Equal(refused, TextOf("FailedMessage"));
		Assert.DoesNotContain("leaderboards:", output.ToString());
		Assert.DoesNotContain("achievements:", output.ToString());
	}

	[Fact]
	public void SignInFailing_SaysSo_AndKeepsTheSavedStatus() {
		// Sign-in fails while offline, so no status file is written.
		PlayGamesPlatform.offline = true;
		Enter();
		Assert.Equal("Please Check Your Internet Connection.", TextOf("FailedMessage"));
		Assert.Equal("Sign In", TextOf("SignInOut"));
		Assert.False(File.Exists(Path.Combine(dir, "playerSignInStatus.dat")));
	}

	[Fact]
	public void Achievements_AreEveryThresholdReached_ForEachMazeType() {
		Enter();
		// Type 1 at level 35 reaches QUADO_31 but not QUADO_41, and type 3 at level 71 reaches
		// TRIPO_11 and TRIPO_71, each at 100.
		Run("set mazeType 1", "set mazeLevel 35", "GooglePlayUpdater GooglePlayAchievement");
		Run("set mazeType 3", "set mazeLevel 71", "GooglePlayUpdater GooglePlayAchievement");
		Run("GooglePlay Inpector_GooglePlayAcheivement");
		string shown = output.ToString();
		Assert.Contains("ACHIEVEMENT_ID_QUADO_31 100", shown);
		Assert.DoesNotContain("ACHIEVEMENT_ID_QUADO_41", shown);
		Assert.Contains("ACHIEVEMENT_ID_TRIPO_11 100", shown);
		Assert.Contains("ACHIEVEMENT_ID_TRIPO_71 100", shown);
	}
}
