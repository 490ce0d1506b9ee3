namespace UnityEngine.Advertisements
{
    /// <summary>
    /// Callers can check availableCount before asking for a description.
    /// </summary>
    internal interface IInterstitialProvider
    {
        int availableCount { get; }
        InterstitialDescription Provide();
    }

    /// <summary>
    /// One interstitial ad as the server describes it.
    /// </summary>
    internal class InterstitialDescription
    {
    }

    internal enum InterstitialEventType
    {
        Displayed,
        Closed,
        Clicked,
    }
}
