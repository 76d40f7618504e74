// Stand-in for the RevMob ad SDK. No ad can be had here, so every ad that is asked to show or
// open fails at once: AdDidFail goes to the listener object, as the SDK reports a failure.
using System.Collections.Generic;
using UnityEngine;

public class RevMob
{
	string listener;

	public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName)
	{
		return new RevMob { listener = gameObjectName };
	}

	public void SetTimeoutInSeconds(int seconds) { }

	public RevMobFullscreen CreateFullscreen() { return new RevMobFullscreen { listener = listener }; }

	public RevMobLink CreateAdLink() { return new RevMobLink { listener = listener }; }
}

public class RevMobFullscreen
{
	internal string listener;

	public void Show() { GameObject.Find(listener).SendMessage("AdDidFail", "Fullscreen"); }
}

public class RevMobLink
{
	internal string listener;

	public void Open() { GameObject.Find(listener).SendMessage("AdDidFail", "Link"); }
}

public class RevMobBanner { }
