using UnityEngine.Cloud;
using System;

namespace UnityEngine.Advertisements
{
    /// <summary>
    /// The result arrives asynchronously through the callback.
    /// </summary>
    internal interface IInterstitialDownloader
    {
        void Download(Action<InterstitialDescriptionDownloadResult> resultCallback);
    }

    /// <summary>
    /// What one download of an interstitial's description gave.
    /// </summary>
    internal class InterstitialDescriptionDownloadResult
    {
    }

    internal interface IInterstitialDownloaderProvider
    {
        IInterstitialDownloader Provide(int attemptCount);
    }   
}
