/*
 * On Awake, creates a bottom banner for bannerAdUnitId, keeps it in a static field and requests
 * its ad.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class AdmobAddsCalling : MonoBehaviour {

    public string bannerAdUnitId;
    public static BannerView bannerView;

	void Awake () {
        bannerView = new BannerView(bannerAdUnitId, AdSize.Banner, AdPosition.Bottom);
        bannerView.LoadAd(new AdRequest());
	}
}
