/*
 * Declares registration started with an app id and signature, and an asynchronous source id
 * lookup.
 */
using System;
using UnityEngine.Advertisements;

namespace UnityEngine.Cloud
{
    internal interface ICloudRegistration
    {
        void Start(string appId, string appSignature);
        string appId { get; }
        string appSignature { get; }
        void GetSourceId(Action<string> resultCallback);
    }
}
