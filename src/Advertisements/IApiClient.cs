/*
 * Declares calls that download an interstitial description for a given attempt count and report
 * one impression event for an interstitial.
 */
using System;
using UnityEngine.Cloud;

namespace UnityEngine.Advertisements
{
    internal interface IApiClient
    {
        void DownloadInterstitialDescription(int attemptCount, Action<InterstitialDescriptionDownloadResult> resultCallback);
        void SendImpression(InterstitialEventType interstitialEvent, string myInterstitialId);
    }
}
