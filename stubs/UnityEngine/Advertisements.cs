// Stand-in for Unity Ads (UnityEngine.Advertisements): ads are ready, and a video is reported as watched to
// the end.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
	}
}
