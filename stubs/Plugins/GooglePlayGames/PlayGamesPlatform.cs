// Stand-in for Google Play Games' PlayGamesPlatform (GooglePlayGames plugin): the Google sign-in service with its
// achievements, leaderboards and quests. Not signed in until Authenticate, which signs in and answers at the next
// frame. Scores and achievement progress are kept here; the service's own screens open and are closed at once.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		static readonly PlayGamesPlatform s_Instance = new PlayGamesPlatform();

		bool m_bAuthenticated;
		readonly QuestsClient m_Quests = new QuestsClient();

		public readonly Dictionary<string, long> Scores = new Dictionary<string, long>();           // best score per leaderboard
		public readonly Dictionary<string, double> Achievements = new Dictionary<string, double>(); // progress per achievement

		public static PlayGamesPlatform Instance { get { return s_Instance; } }

		public QuestsClient Quests { get { return m_Quests; } }

		public bool IsAuthenticated() { return m_bAuthenticated; }

		public void Authenticate(Action<bool> callback)
		{
			Engine.RunOnMainThread(() =>
			{
				m_bAuthenticated = true;
				if (callback != null) callback(true);
			});
		}

		public void ShowAchievementsUI() { }
		public void ShowLeaderboardUI() { }

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			long best;
			if (m_bAuthenticated && (!Scores.TryGetValue(board, out best) || score > best)) Scores[board] = score;
			Answer(callback, m_bAuthenticated);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			double old;
			if (m_bAuthenticated && (!Achievements.TryGetValue(achievementID, out old) || progress > old)) Achievements[achievementID] = progress;
			Answer(callback, m_bAuthenticated);
		}

		static void Answer(Action<bool> callback, bool success)
		{
			if (callback != null) Engine.RunOnMainThread(() => callback(success));
		}
	}
}
