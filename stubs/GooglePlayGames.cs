// Stand-in for Google Play Games sign-in and leaderboard: signs in the player named in PLAYER_NAME, if any.
using UnityEngine;

namespace GooglePlayGames.BasicApi {
	public class PlayGamesClientConfiguration {
		public static PlayGamesClientConfiguration DefaultConfiguration = new PlayGamesClientConfiguration ();
	}
}

namespace GooglePlayGames {
	public class PlayGamesPlatform {
		public static PlayGamesPlatform Instance;
		public static bool DebugLogEnabled;
		public bool authenticated;
		public string userName;
		long best;

		public PlayGamesPlatform localUser { get { return this; } }

		public static void InitializeInstance (BasicApi.PlayGamesClientConfiguration configuration) {
			Instance = new PlayGamesPlatform ();
		}

		public static void Activate () { Social.Active = Instance; }

		public void Authenticate (Action<bool> callback) {
			userName = Environment.GetEnvironmentVariable ("PLAYER_NAME");
			authenticated = !string.IsNullOrEmpty (userName);
			callback (authenticated);
		}

		public void ReportScore (long score, string board, Action<bool> callback) {
			if (authenticated) best = Math.Max (best, score);
			callback (authenticated);
		}

		/// <summary>
		/// Prints the board id, player name and best score to the console, where Google Play Games
		/// opens its leaderboard screen.
		/// </summary>
		public void ShowLeaderboardUI (string id) {
			Console.WriteLine (id + ": " + userName + " " + best);
		}
	}
}
