// Stand-in of the Play Games sign-in and leaderboard service (not the service itself): sign-in
// succeeds on this machine, and scores and achievements are kept in memory and printed.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		static readonly PlayGamesPlatform instance = new PlayGamesPlatform();

		/// <summary>The best score reported to each leaderboard id.</summary>
		public readonly Dictionary<string, long> Leaderboards = new Dictionary<string, long>();

		/// <summary>The progress reported for each achievement id.</summary>
		public readonly Dictionary<string, double> Achievements = new Dictionary<string, double>();

		readonly PlayGamesLocalUser user = new PlayGamesLocalUser();

		public static PlayGamesPlatform Instance { get { return instance; } }

		/// <summary>Makes this platform the one that Social passes its calls to.</summary>
		public static PlayGamesPlatform Activate()
		{
			Social.Active = instance;
			return instance;
		}

		public ILocalUser localUser { get { return user; } }

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!Leaderboards.TryGetValue(board, out var best) || score > best)
				Leaderboards[board] = score;
			callback(true);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Achievements[achievementID] = progress;
			Engine.Print("achievement: " + achievementID + " " + progress);
			callback(true);
		}

		public void ShowLeaderboardUI()
		{
			Engine.Print("leaderboards: " + (Leaderboards.Count == 0 ? "none" : ""));
			foreach (var board in Leaderboards)
				Engine.Print("  " + board.Key + " " + board.Value);
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	/// <summary>The signed-in player: sign-in always succeeds here.</summary>
	public class PlayGamesLocalUser : ILocalUser
	{
		public bool authenticated { get; private set; }

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			Engine.Print("signed in");
			callback(true);
		}
	}
}
