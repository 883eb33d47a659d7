// Stand-in for Unity's Social API as Google Play Games serves it: signs in a local player when the network
// is reachable, keeps the scores and achievements reported, and prints what the leaderboard and achievement
// screens would show.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string userName { get; }
		string id { get; }
	}

	public interface ILocalUser : IUserProfile
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine.SocialPlatforms.Impl
{
	internal class LocalUser : ILocalUser
	{
		public bool authenticated { get; set; }

		public string userName
		{
			get { return authenticated ? "Local Player" : ""; }
		}

		public string id
		{
			get { return authenticated ? "local-player" : "0"; }
		}

		/// <summary>
		/// Calls back at once, before Authenticate returns; the real Google Play Games sign-in
		/// answers later.
		/// </summary>
		public void Authenticate(Action<bool> callback)
		{
			authenticated = Application.internetReachability != NetworkReachability.NotReachable;
			Debug.Log(authenticated ? "sign-in: signed in as " + userName : "sign-in: failed, no network");
			callback(authenticated);
		}
	}
}

namespace UnityEngine
{
	public static class Social
	{
		internal static readonly SocialPlatforms.Impl.LocalUser localUserImpl = new SocialPlatforms.Impl.LocalUser();
		static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

		public static ILocalUser localUser
		{
			get { return localUserImpl; }
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			bool ok = localUserImpl.authenticated;
			if (ok)
			{
				scores[board] = Math.Max(score, scores.TryGetValue(board, out long old) ? old : long.MinValue);
			}
			callback(ok);
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			bool ok = localUserImpl.authenticated;
			if (ok)
			{
				achievements[achievementID] = progress;
			}
			callback(ok);
		}

		public static void ShowLeaderboardUI()
		{
			Debug.Log("leaderboards: " + string.Join(", ", scores.Select(s => s.Key + " " + s.Value)));
		}

		public static void ShowAchievementsUI()
		{
			Debug.Log("achievements: " + string.Join(", ", achievements.Select(a => a.Key + " " + a.Value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + "%")));
		}
	}
}
