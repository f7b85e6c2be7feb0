/*
 * Turns encoded image bytes into a Unity texture, throwing instead of returning an unusable
 * texture when decoding fails.
 */
using GoogleMobileAds.Common;
using System;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    // Utils class with helper methods for converting native data into C# data.
    // This class is accessible to internal classes and shared across platforms.
    internal class Utils
    {
        static public Texture2D GetTexture2DFromByteArray(byte[] img)
        {
            // The 1x1 size is only a placeholder, because LoadImage resizes the texture to fit the
            // decoded image.
            Texture2D tex = new Texture2D(1, 1);
            if (!tex.LoadImage(img))
            {
                throw new System.InvalidOperationException(@"Could not load custom native template
                        image asset as texture");
            }
            return tex;
        }
    }
}
