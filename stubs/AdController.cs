// Stand-in for the Leadbolt ad SDK's AdController, which can't be had here: it shows nothing and
// prints a line a call.
using UnityEngine;

public static class AdController
{
	public const string TYPE_DISPLAY = "display";
	private static string sectionId;

	public static void initAdWithSectionId(string id, string type)
	{
		sectionId = id;
		Engine.Log("leadbolt " + type + " " + id + " init");
	}

	public static void loadAd()
	{
		Engine.Log("leadbolt " + sectionId + " load");
	}
}
