using UnityEngine;
using System;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	private BannerView bannerView;
	
	private void Start()
	{
		#if UNITY_ANDROID
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/NNNNNNNNNN";
		#elif UNITY_IPHONE
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/NNNNNNNNNN";
		#else
		string adUnitId = "unexpected_platform";
		#endif
		
		// Create a 320x50 banner at the top of the screen.
		bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
		// Register for ad events.
		bannerView.AdLoaded += HandleAdLoaded;
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		bannerView.AdOpened += HandleAdOpened;
		bannerView.AdClosing += HandleAdClosing;
		bannerView.AdClosed += HandleAdClosed;
		bannerView.AdLeftApplication += HandleAdLeftApplication;
		// Load a banner ad.
		RequestBanner();

		// Show the banner ad.
		ShowBanner();
	}
	
	private void OnDestroy()
	{
		bannerView.Destroy();
	}
	
	private void RequestBanner()
	{
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
			//Device mais de teste
			.AddTestDevice("1827CFCF2488C6EA01FDA8694EAE1786")
			// Add keyword
			.AddKeyword("game")
			// Set the user's gender.
			.SetGender(Gender.Male)
			// Set the user's birthday.
			.SetBirthday(new DateTime(1989, 1, 1))
			// Do not tag the request for child-directed treatment.
				.TagForChildDirectedTreatment(false)
				// Add additional expras to the ad request.
				.AddExtra("color_bg", "9B30FF")
				.Build();

		// Load the banner with the request.
		bannerView.LoadAd(request);
	}
	
	private void ShowBanner()
	{
		bannerView.Show();
	}
	
	private void HideBanner()
	{
		bannerView.Hide();
	}

	public void HandleAdLoaded()
	{
		MonoBehaviour.print("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad(string message)
	{
		MonoBehaviour.print("HandleFailedToReceiveAd event received with message: " + message);
	}
	
	public void HandleAdOpened()
	{
		
		MonoBehaviour.print("HandleAdOpened event received");


	}
	
	private void HandleAdClosing()
	{
		
		MonoBehaviour.print("HandleAdClosing event received");


	}
	
	public void HandleAdClosed()
	{
		
		MonoBehaviour.print("HandleAdClosed event received");
		


	}
	
	public void HandleAdLeftApplication()
	{
		
		MonoBehaviour.print("HandleAdLeftApplication event received");

	
	}
}
