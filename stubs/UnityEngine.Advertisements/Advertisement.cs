// Stand-in for Unity Ads: this ad network never has an ad ready; showing one only logs.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady()
        {
            // No ads are ever fetched here, so none is ready.
            return false;
        }

        public static void Show()
        {
            Debug.Log("Advertisement Show: no ad ready, nothing shown");
        }
    }
}
