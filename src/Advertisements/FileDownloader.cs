/*
 * Declares how a file is fetched from a URL as bytes, and who supplies fetchers.
 */
using UnityEngine.Cloud;
using System;

namespace UnityEngine.Advertisements
{
    internal interface IFileDownloader
    {
        void Start(string url, Action<byte[]> resultCallback);
    }

    internal interface IFileDownloaderProvider
    {
        IFileDownloader Provide();
    }   
}
