// Stand-in for the Facebook SDK: Init marks the SDK initialised; ShareLink logs the share and
// answers with a successful result.
using System;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void FacebookDelegate<T>(T result);

    public interface IShareResult
    {
        bool Cancelled { get; }
        string Error { get; }
    }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(InitDelegate onInitComplete)
        {
            Debug.Log("Facebook Init");
            IsInitialized = true;
            if (onInitComplete != null)
            {
                onInitComplete();
            }
        }

        public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL,
            FacebookDelegate<IShareResult> callback)
        {
            if (!IsInitialized)
            {
                throw new InvalidOperationException("FB.Init has not been called");
            }
            Debug.Log("Facebook ShareLink " + contentURL + " \"" + contentTitle + "\" \"" + contentDescription
                + "\" picture " + photoURL);
            if (callback != null)
            {
                // Answers at once with a result that is never cancelled and has no error, and
                // shows no dialog; the Facebook SDK reports what the user chose in its share
                // dialog.
                callback(new ShareResult());
            }
        }
    }

    internal sealed class ShareResult : IShareResult
    {
        public bool Cancelled
        {
            get { return false; }
        }

        public string Error
        {
            get { return null; }
        }
    }
}
