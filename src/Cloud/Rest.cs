using UnityEngine.Advertisements;
using UnityEngine.Cloud;

namespace UnityEngine.Cloud
{
    /// <summary>
    /// HTTP verbs supported by the REST layer.
    /// </summary>
    internal enum RestVerb
    {
        Get,
        Post
    }

    /// <summary>
    /// What one REST call is made with.
    /// </summary>
    internal class RestParams
    {
    }

    internal interface IRestProvider
    {
        IRest Provide();
    }

    internal interface IRest
    {
        void Execute(RestParams restParams);
    }
}
