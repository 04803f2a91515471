// Stand-in for the Appodeal ads SDK (old Unity plugin API): an ad type is loaded once it is initialised,
// and show plays it at once, calling the registered listener's Shown, Finished and Closed in that order.
using UnityEngine;

namespace AppodealAds.Unity.Common
{
    public interface IRewardedVideoAdListener
    {
        void onRewardedVideoLoaded();
        void onRewardedVideoFailedToLoad();
        void onRewardedVideoShown();
        void onRewardedVideoClosed();
        void onRewardedVideoFinished(int amount, string name);
    }

    public interface INonSkippableVideoAdListener
    {
        void onNonSkippableVideoLoaded();
        void onNonSkippableVideoFailedToLoad();
        void onNonSkippableVideoShown();
        void onNonSkippableVideoClosed();
        void onNonSkippableVideoFinished();
    }
}

namespace AppodealAds.Unity.Api
{
    using AppodealAds.Unity.Common;

    public static class Appodeal
    {
        public const int REWARDED_VIDEO = 128;
        public const int NON_SKIPPABLE_VIDEO = 256;

        static int initialized;
        static IRewardedVideoAdListener rewarded;
        static INonSkippableVideoAdListener nonSkippable;

        public static void disableLocationPermissionCheck()
        {
        }

        public static void initialize(string appKey, int adTypes)
        {
            // The app key is ignored and nothing is fetched in this stub; the real SDK loads ads
            // over the network after initialising.
            initialized |= adTypes;
        }

        public static bool isLoaded(int adTypes)
        {
            return (initialized & adTypes) == adTypes;
        }

        public static bool show(int adTypes)
        {
            if (!isLoaded(adTypes))
                return false;
            EngineHost.Effect("ad shown: " + (adTypes == REWARDED_VIDEO ? "rewarded video" : "non-skippable video"));
            // In this stub the callbacks run at once inside show, with a reward of 0 and no name;
            // the real SDK calls them later, as the ad plays.
            if (adTypes == REWARDED_VIDEO && rewarded != null)
            {
                rewarded.onRewardedVideoShown();
                rewarded.onRewardedVideoFinished(0, "");
                rewarded.onRewardedVideoClosed();
            }
            else if (adTypes == NON_SKIPPABLE_VIDEO && nonSkippable != null)
            {
                nonSkippable.onNonSkippableVideoShown();
                nonSkippable.onNonSkippableVideoFinished();
                nonSkippable.onNonSkippableVideoClosed();
            }
            return true;
        }

        public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener)
        {
            rewarded = listener;
        }

        public static void setNonSkippableVideoCallbacks(INonSkippableVideoAdListener listener)
        {
            nonSkippable = listener;
        }
    }
}
