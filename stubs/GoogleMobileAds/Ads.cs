// Stand-in for the Google Mobile Ads (AdMob) plug-in: ads load at once; showing and hiding log.
using System;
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

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            mAdUnitId = adUnitId;
            mSize = adSize;
            mPosition = position;
        }

        public event EventHandler<EventArgs> OnAdLoaded;

        public void LoadAd(AdRequest request)
        {
            mLoaded = true;
            Debug.Log("AdMob banner " + mAdUnitId + " loaded");
            if (OnAdLoaded != null)
            {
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
            OnAdLoaded = null;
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
    }
}
