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

    internal enum InterstitialEventType
    {
        Displayed,
        Closed,
        Clicked,
    }
}
