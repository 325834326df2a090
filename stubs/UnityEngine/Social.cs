// Stand-in for the game engine (not the engine): the social API (sign-in, achievements, leaderboards).
// The sign-in service is not rebuilt: a local user signs in (unless Player.SocialSignIn is false),
// one user per persistent data folder, as each phone is one; reports are recorded in
// Player.SocialReports and printed. Callbacks run at once.
using System;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public static class Social
	{
		public class LocalUser
		{
			internal bool authenticated;
			public string id { get { return authenticated ? "local-" + Environment.MachineName + "-" + Convert.ToHexString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(System.IO.Path.GetFullPath(Player.DataPath)))).Substring(0, 8) : null; } }
			public string userName { get { return authenticated ? Environment.UserName : null; } }

			public void Authenticate(Action<bool> callback)
			{
				authenticated = Player.SocialSignIn;
				Debug.Log("Social: sign-in " + (authenticated ? "as " + id : "failed"));
				callback?.Invoke(authenticated);
			}
		}

		internal static LocalUser s_User = new LocalUser();
		public static LocalUser localUser { get { return s_User; } }

		public static void ReportScore(long score, string board, Action<bool> callback) { Report("score " + board + " " + score, callback); }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Report("progress " + achievementID + " " + progress, callback); }
		public static void ShowAchievementsUI() { Debug.Log("Social: achievements shown"); }
		public static void ShowLeaderboardUI() { Debug.Log("Social: leaderboard shown"); }

		// Succeeds once signed in, as the service answers.
		static void Report(string what, Action<bool> callback)
		{
			bool ok = s_User.authenticated;
			if (ok) Player.SocialReports.Add(what);
			Debug.Log("Social: " + what + (ok ? "" : " (not signed in)"));
			callback?.Invoke(ok);
		}
	}
}
