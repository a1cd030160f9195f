// Stand-in for the ad service (no ads here): the banner component that the scene's GoogleMobileAdsObj
// carries; HideBanner only marks it hidden.
using UnityEngine;

public class AdBanner : MonoBehaviour {
	public bool hidden;

	void HideBanner () {
		hidden = true;
	}
}
