/*
 * Keeps one AdMob banner and one AdMob interstitial in static fields, so every caller shares the
 * same two objects. RequestBanner and RequestInterstitial each destroy the previous object before
 * they create and load a new one. HideBanner and ShowBanner act on the current banner and do
 * nothing before the first request. ShowInterstitial tries the AdMob interstitial first, then
 * Unity Ads, and reports which one ran as a Common.ADS value.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

/// <summary>
/// Shows banner and interstitial ads from AdMob, falling back to Unity Ads.
/// </summary>
public static class AdMobManager
{
    static BannerView bannerView = null;
    /// <summary>
    /// Set to Time.time (seconds since the game started) only when the AdMob interstitial is shown;
    /// the Unity Ads path leaves it unchanged.
    /// </summary>
    public static float lastAdTimeStamp = 0f;
    public static event System.EventHandler AdLoaded;
    static InterstitialAd AdMobinterstitial;

    public static void HideBanner()
    {
        if (bannerView != null)
        {
            bannerView.Hide();
        }
    }

    public static void ShowBanner()
    {
        if (bannerView != null)
        {
            bannerView.Show();
        }
    }
   
    public static void RequestBanner(bool showAsap)
    {
        string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
        if (bannerView!=null)
        {
            bannerView.Destroy();
        }
        // Create a 320x50 banner at the top of the screen.
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);     
        AdRequest request = new AdRequest.Builder()
            .Build();
        bannerView.LoadAd(request);        
        // Each new banner gets its own single subscription, because the previous banner is
        // destroyed above rather than reused.
        bannerView.OnAdLoaded += HandleOnAdLoaded;
        if (showAsap)
        {
            bannerView.Show();
        }
        else
        {
         bannerView.Hide();
        }
    }
    private static void HandleOnAdLoaded(object sender, EventArgs e)
    {
        try
        {
            // With no subscribers AdLoaded is null, so this call throws and the empty catch
            // absorbs it; a banner load nobody listens to stays silent.
            AdLoaded(null, null);
        }
        catch (Exception)
        {
            
           
        }
    }
    /// <summary>
    /// Destroys any earlier interstitial object, replaces it with a fresh one and starts loading it.
    /// ShowInterstitial depends on this having been called first.
    /// </summary>
    public static void RequestInterstitial()
    {
        string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
        if (AdMobinterstitial != null)
            AdMobinterstitial.Destroy();
        AdMobinterstitial = new InterstitialAd(adUnitId);
         AdRequest request = new AdRequest.Builder()
        .Build();
        AdMobinterstitial.LoadAd(request);
    }
    
    public static Common.ADS ShowInterstitial()
    {
        try
        {
            // If RequestInterstitial has never run, AdMobinterstitial is null and this throws,
            // which lands in the catch and yields EXCEPTION.
            if (AdMobinterstitial.IsLoaded())
            {
                lastAdTimeStamp = Time.time;
                AdMobinterstitial.Show();
                return Common.ADS.ADMOB;
            }

            if (Advertisement.IsReady())
            {
                Advertisement.Show();
                return Common.ADS.UNITY;
            }

                return Common.ADS.FAIL;

        }
        catch (Exception)
        {

            // Any exception from either ad SDK is reported through this value instead of reaching
            // the caller.
            return Common.ADS.EXCEPTION;
        }
      

    }
}
