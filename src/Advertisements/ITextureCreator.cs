using UnityEngine;

namespace UnityEngine.Advertisements
{
    /// <summary>
    /// Wraps raw image bytes into a texture wrapper.
    /// </summary>
    internal interface ITextureCreator
    {
        TextureWrapper Create(byte[] bytes);
    }

    /// <summary>
    /// A texture made from image bytes.
    /// </summary>
    internal class TextureWrapper
    {
    }
}
