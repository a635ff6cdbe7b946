// Stand-ins for the smaller plug-ins: SocialConnector (the phone's share sheet), UltimateRope
// (rope physics), the Standard Assets Blur image effect, and AdManager (the ad service's banner).
// None of these services exists here: each keeps and logs what it was asked.
using UnityEngine;

public class SocialConnector
{
	public static string sharedText, sharedUrl, sharedImagePath;

	public static void Share(string text, string url, string textureUrl)
	{
		sharedText = text;
		sharedUrl = url;
		sharedImagePath = textureUrl;
		Debug.Log("Share " + text + " " + url + " " + textureUrl);
	}
}

public class UltimateRope : MonoBehaviour
{
	// The rope's nodes are not simulated here, so there is nothing to delete.
	public void DeleteRope(bool bResetNodePositions) { }
}

public class AdManager : ManagerBase<AdManager>
{
	public bool isBannerShown;

	public override void Init() { }

	public override void InitFinished() { }

	public void HideBanner()
	{
		isBannerShown = false;
		Debug.Log("HideBanner");
	}

	public void ShowBanner()
	{
		isBannerShown = true;
		Debug.Log("ShowBanner");
	}
}

namespace UnityStandardAssets.ImageEffects
{
	public class Blur : MonoBehaviour { }
}
