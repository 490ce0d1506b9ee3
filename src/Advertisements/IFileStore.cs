/*
 * Declares a byte store keyed by string, with put, get, delete, clear and lookup.
 */
using UnityEngine;

namespace UnityEngine.Advertisements
{
    internal interface IFileStore
    {
        void PutItem(string key, byte[] value);
        byte[] GetItem(string key);
        void DeleteItem(string key);
        void Clear();
        bool HasItem(string key);
    }
}
