// Stand-in for the Play Games plug-in (namespace GooglePlayGames), a sign-in service that is not
// rebuilt here: signing in succeeds unless the offline switch is on, and what is reported while
// signed in is kept in memory, per id, and printed by the leaderboard and achievement screens.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {

	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();

		// Only a test sets it, to stand for a device with no connection.
		public static bool offline;

		private bool signedIn;
		private readonly Dictionary<string, double> scores = new Dictionary<string, double>();
		private readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

		public static PlayGamesPlatform Activate() {
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return this; } }

		public void Authenticate(Action<bool> callback) {
			signedIn = !offline;
			callback(signedIn);
		}

		public bool IsAuthenticated() {
			return signedIn;
		}

		public void SignOut() {
			signedIn = false;
		}

		public void ReportScore(long score, string board, Action<bool> callback) {
			Keep(scores, board, score, callback);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			Keep(achievements, achievementID, progress, callback);
		}

		public void ShowLeaderboardUI() {
			Show("leaderboards", scores);
		}

		public void ShowAchievementsUI() {
			Show("achievements", achievements);
		}

		private void Keep(Dictionary<string, double> kept, string id, double value, Action<bool> callback) {
			if (signedIn)
				kept[id] = value;
			callback(signedIn);
		}

		private static void Show(string screen, Dictionary<string, double> kept) {
			Console.WriteLine(screen + ": " + string.Join(", ", kept.OrderBy(k => k.Key).Select(k => k.Key + " " + k.Value)));
		}
	}
}
