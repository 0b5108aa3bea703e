/*
 * Coroutines that download an image or text through Unity's WWW and hand the result to a callback,
 * with images cached per URL in a shared static dictionary that isImageLoaded checks. A result is
 * passed on only when the error is empty and IsOk reports success, so a failed request never
 * invokes the callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Zaltarex.Utils
{
    public static class WWWUtils
    {
        /// <summary>
        /// Keyed by the exact URL string. Entries are never removed.
        /// </summary>
        private static readonly Dictionary<string, Texture> textureCache = new Dictionary<string, Texture>();

        public static bool isImageLoaded(string url)
        {
            return textureCache.ContainsKey(url);
        }

        public static IEnumerator LoadImageEnumerator(string url, Action<Texture> callback = null)
        {
            if (textureCache.ContainsKey(url))
            {
                if (callback != null) callback(textureCache[url]);
                yield break;
            }

            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                // When offline this only waits one frame; the request is still made afterwards.
                yield return 0;
            }

            WWW www = new WWW(url);
            yield return www;

            if (string.IsNullOrEmpty(www.error) && www.IsOk())
            {
                Texture texture = www.texture;
                if (callback != null) callback(texture);
                // Stored after the callback runs, so later calls with the same URL skip the
                // download.
                textureCache[url] = texture;
            }
        }

        public static IEnumerator LoadTextEnumerator(string url, Action<string> callback)
        {
            // With no callback there is nothing to deliver, so nothing is fetched.
            if (callback == null) yield break;

            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                yield return 0;
            }

            WWW www = new WWW(url);
            yield return www;

            if (string.IsNullOrEmpty(www.error) && www.IsOk())
            {
                callback(www.text);
            }
        }
    }
}
