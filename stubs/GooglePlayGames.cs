// Stand-in for the Google Play Games platform (Google Play Games plugin for Unity): activation does nothing more, and SignOut signs the local player out of Social.
namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		private static readonly PlayGamesPlatform instance = new PlayGamesPlatform();

		private PlayGamesPlatform()
		{
		}

		// Kept only; the stand-in logs the same either way.
		public static bool DebugLogEnabled { get; set; }

		public static PlayGamesPlatform Instance
		{
			get { return instance; }
		}

		// Social already works through the Unity stand-in, so activating only hands back the shared instance.
		public static PlayGamesPlatform Activate()
		{
			return Instance;
		}

		public void SignOut()
		{
			if (UnityEngine.Social.localUser.authenticated) {
				UnityStandIn.Host.SignOut();
			}
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	// Only makes the namespace exist: GooglePlusScript imports it but uses nothing from it.
	internal static class Namespace
	{
	}
}
