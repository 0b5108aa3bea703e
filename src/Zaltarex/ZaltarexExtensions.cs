using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Zaltarex.Collections;
using UnityEngine;
using Facebook.MiniJSON;

namespace Zaltarex
{
    public static class ZaltarexExtensions
    {
        /// <summary>
        /// Copies each public instance property of source into the same-named property of
        /// destination, which may be non-public. Types must match exactly, with no conversion, and
        /// properties without a match are skipped.
        /// </summary>
        public static void DuckCopyTo(this object source, object destination)
        {
            PropertyInfo[] srcProperties = source.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (PropertyInfo srcProperty in srcProperties)
            {
                PropertyInfo dstProperty = destination.GetType().GetProperty(
                    srcProperty.Name,
                    BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance
                );
                if (dstProperty != null && dstProperty.CanWrite && srcProperty.CanRead &&
                    dstProperty.PropertyType == srcProperty.PropertyType)
                {
                    dstProperty.SetValue(
                        destination,
                        srcProperty.GetValue(source, null),
                        null
                    );
                }
            }
        }

        /// <summary>
        /// Utility method to determine if WWW response has completed and was successful (e.g. no HTTP errors).
        /// Inspects the returned headers for the HTTP response code (if present) to determine success,
        /// otherwise falls back to the status in the response content.
        /// </summary>
        public static bool IsOk(this WWW www)
        {
            // first check the headers to see if the call itself returned an OK
            if (www.responseHeaders != null)
            {
                string status = null;
                // The status text may sit under any of these key spellings; the first one found is
                // used.
                www.responseHeaders.TryGetValue("NULL", out status);
                if (status == null) www.responseHeaders.TryGetValue("null", out status);
                if (status == null) www.responseHeaders.TryGetValue("STATUS", out status);
                if (status == null) www.responseHeaders.TryGetValue("status", out status);

                // we have a header - use it.
                if (!string.IsNullOrEmpty(status))
                    return IsResponseCodeOK(status);
            }

            // do we have content?
            if (string.IsNullOrEmpty(www.text)) return false;

            // give it one final shot. succeed only if the response content reports an 'ok' status
            try
            {
                // The whole body is lowercased first, so the key and the "ok" value both match
                // regardless of case.
                string lowerCase = www.text.ToLowerInvariant();
                Dictionary<string, object> content = lowerCase.DictionaryFromJson();
                if (content == null) return false;

                string errCode = content.GetString("status", null);
                if (errCode == null) errCode = content.GetString("message", String.Empty);

                return errCode == "ok";
            }
            catch (Exception)
            {
            }

            // Any exception while parsing ends up here, so malformed content counts as failure
            // instead of throwing.
            return false;
        }

        /// <summary>
        /// Returns s unchanged when it already fits, otherwise its first length characters. A null
        /// s or a negative length throws.
        /// </summary>
        public static string Clamp(this string s, int length)
        {
            if (s.Length <= length)
                return s;
            return s.Substring(0, Mathf.Min(s.Length, length));
        }

        /// <summary>
        /// The JSON object in s; null when s holds no JSON object.
        /// </summary>
        public static Dictionary<string, object> DictionaryFromJson(this string s)
        {
            return Json.Deserialize(s) as Dictionary<string, object>;
        }

        /// <summary>
        /// The value under key as a string; defaultValue when the key is absent.
        /// </summary>
        public static string GetString(this Dictionary<string, object> dictionary, string key, string defaultValue)
        {
            object value;
            if (!dictionary.TryGetValue(key, out value))
                return defaultValue;
            return value == null ? null : value.ToString();
        }

        private static bool IsResponseCodeOK(string status)
        {
            int code = -1;

            if (string.IsNullOrEmpty(status))
                return false;

            status = status.ToLowerInvariant();
            // Fast path for the common plain 200 code.
            if (status.Contains(" 200 ")) return true;

            int index = 0, endIndex = 0;
            // Each " 2" is tried as the start of a space-terminated 2xx code. For example,
            // "http/1.1 204 no content" parses "204" and succeeds. A code with no following space
            // returns false.
            while ((index = status.IndexOf(" 2", index)) != -1)
            {
                code = -1;
                index++;

                endIndex = status.IndexOf(" ", index + 1);

                if (endIndex != -1)
                {
                    string codeText = status.Substring(index, endIndex - index);
                    Int32.TryParse(codeText, out code);

                    if (code >= 200 && code <= 299)
                        return true;
                }
                else
                    return false;
            }
            return false;
        }
    }
}
