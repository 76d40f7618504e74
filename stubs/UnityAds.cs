// Stand-in for the Unity Ads check that the first scene's camera carries. No ad network can be
// reached here, so CheckUnityAdsStart answers InternetFail on its own object, and nothing else.
using UnityEngine;

public class UnityAdsCheck : MonoBehaviour
{
	public virtual void CheckUnityAdsStart()
	{
		gameObject.SendMessage("InternetFail");
	}
}
