// Stands in for the RevMob and PlayHaven ad SDKs' content that the title screen's contentAd and the
// forceps' _adContent carry (ad services, not rebuilt): it logs what was asked; no ad network is here.
using UnityEngine;

public class AdContent : MonoBehaviour {
	void showAds() {
		Debug.Log("RevMob showAds asked: no ad network here");
	}

	void RequestPlayHavenContent() {
		Debug.Log("PlayHaven RequestPlayHavenContent asked: no ad network here");
	}
}
