// Stand-in for Unity Ads (UnityEngine.Advertisements): ads are ready, and a video is reported as watched to
// the end.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isInitialized
		{
			get { return true; }
		}

		public static bool isShowing
		{
			get { return false; }
		}

		public static bool IsReady(string placementId)
		{
			return true;
		}
	}
}
