// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements), which can't be had here: it shows
// nothing and prints a line a call.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady()
		{
			Engine.Log("unity ad ready");
			return true;
		}

		public static void Show()
		{
			Engine.Log("unity ad show");
		}
	}
}
