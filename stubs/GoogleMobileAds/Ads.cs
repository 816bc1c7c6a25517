// Stand-in for the Google Mobile Ads (AdMob) plug-in: interstitials load at once, a banner reports its
// load on the next frame, as after a background load; showing and hiding log.
using System;
using System.Collections;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);

        private readonly int mWidth;
        private readonly int mHeight;

        private AdSize(int width, int height)
        {
            mWidth = width;
            mHeight = height;
        }

        public override string ToString()
        {
            return mWidth + "x" + mHeight;
        }
    }

    public enum AdPosition
    {
        Top
    }

    public class AdRequest
    {
        private AdRequest()
        {
        }

        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class BannerView
    {
        private readonly string mAdUnitId;
        private readonly AdSize mSize;
        private readonly AdPosition mPosition;
        private bool mLoaded;
        private bool mDestroyed;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            mAdUnitId = adUnitId;
            mSize = adSize;
            mPosition = position;
        }

        public event EventHandler<EventArgs> OnAdLoaded;

        public void LoadAd(AdRequest request)
        {
            AdLoader.Run(Load());
        }

        /// <summary>Finishes the load on the next frame, after LoadAd has returned, unless the banner was destroyed.</summary>
        private IEnumerator Load()
        {
            yield return null;
            if (mDestroyed)
            {
                yield break;
            }
            mLoaded = true;
            Debug.Log("AdMob banner " + mAdUnitId + " loaded");
            if (OnAdLoaded != null)
            {
                // The load always succeeds one frame later. This stub has no failure event, unlike
                // the plug-in's banner, which can report a failed load instead of OnAdLoaded.
                OnAdLoaded(this, EventArgs.Empty);
            }
        }

        public void Show()
        {
            Debug.Log("AdMob banner " + mAdUnitId + " (" + mSize + ", " + mPosition + ") shown"
                + (mLoaded ? "" : ", not loaded yet"));
        }

        public void Hide()
        {
            Debug.Log("AdMob banner " + mAdUnitId + " hidden");
        }

        public void Destroy()
        {
            Debug.Log("AdMob banner " + mAdUnitId + " destroyed");
            mLoaded = false;
            mDestroyed = true;
            OnAdLoaded = null;
        }
    }

    /// <summary>The object, kept across scenes, whose coroutines finish the banners' loads.</summary>
    internal class AdLoader : MonoBehaviour
    {
        private static AdLoader instance;

        public static void Run(IEnumerator load)
        {
            if (instance == null)
            {
                var go = new GameObject("AdMobLoader");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<AdLoader>();
            }
            instance.StartCoroutine(load);
        }
    }

    public class InterstitialAd
    {
        private readonly string mAdUnitId;
        private bool mLoaded;

        public InterstitialAd(string adUnitId)
        {
            mAdUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            // Marks the ad loaded at once, with no network request and no way to fail. The plug-in
            // loads in the background, and IsLoaded stays false until that load completes.
            mLoaded = true;
            Debug.Log("AdMob interstitial " + mAdUnitId + " loaded");
        }

        public bool IsLoaded()
        {
            return mLoaded;
        }

        public void Show()
        {
            Debug.Log("AdMob interstitial " + mAdUnitId + (mLoaded ? " shown" : " not loaded, nothing shown"));
            // An interstitial is shown once; another needs a new load.
            mLoaded = false;
        }

        public void Destroy()
        {
            Debug.Log("AdMob interstitial " + mAdUnitId + " destroyed");
            mLoaded = false;
        }
    }
}
