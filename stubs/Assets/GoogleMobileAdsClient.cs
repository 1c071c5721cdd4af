// Stands in for the Google Mobile Ads plugin's native banner client, an ad service that fetches ads
// from an ad network and is not rebuilt: it logs the banner and what is asked of it, and having no
// ad network, answers each load with a failure. Not the plugin's code.
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    internal class NoNetworkBannerClient : IGoogleMobileAdsBannerClient
    {
        private IAdListener listener;

        public NoNetworkBannerClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            Debug.Log("Banner " + adUnitId + ", " + adSize.Width + "x" + adSize.Height + ", " + position);
        }

        public void LoadAd(AdRequest request)
        {
            List<string> extras = new List<string>();
            foreach (KeyValuePair<string, string> extra in request.Extras)
            {
                extras.Add(extra.Key + "=" + extra.Value);
            }
            Debug.Log("Ad request: test devices " + string.Join(" ", request.TestDevices.ToArray())
                + "; keywords " + string.Join(" ", request.Keywords.ToArray())
                + "; gender " + request.Gender
                + "; birthday " + (request.Birthday.HasValue ? request.Birthday.Value.ToString("yyyy-MM-dd") : "")
                + "; child-directed " + request.TagForChildDirectedTreatment
                + "; extras " + string.Join(" ", extras.ToArray()));
            listener.FireAdFailedToLoad("no ad network here");
        }

        public void ShowBannerView()
        {
            Debug.Log("Banner shown");
        }

        public void HideBannerView()
        {
            Debug.Log("Banner hidden");
        }

        public void DestroyBannerView()
        {
            Debug.Log("Banner destroyed");
        }
    }
}
