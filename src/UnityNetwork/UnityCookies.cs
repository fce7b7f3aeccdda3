using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityNetwork
{
    /// <summary>
    /// Session cookies of the HTTP replies: read from the reply's Set-Cookie header (Unity gives
    /// header names upper-cased, e.g. "SET-COOKIE") and sent back as one "Cookie" request header.
    /// </summary>
    public static class UnityCookies
    {
        private static readonly string[] Attributes = { "path", "domain", "expires", "max-age", "samesite", "secure", "httponly" };

        /// <summary>
        /// Cookie name to value; attributes (path, expires ...) are left out. Empty when the reply
        /// sets no cookie.
        /// </summary>
        public static Dictionary<string, string> ParseCookies(WWW www)
        {
            Dictionary<string, string> cookies = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> header in www.responseHeaders)
            {
                if (!string.Equals(header.Key, "SET-COOKIE", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                // Several Set-Cookie lines arrive joined with ", "; cookie values hold no comma.
                foreach (string part in header.Value.Split(';', ','))
                {
                    int eq = part.IndexOf('=');
                    if (eq <= 0)
                    {
                        continue;
                    }
                    string name = part.Substring(0, eq).Trim();
                    if (Array.IndexOf(Attributes, name.ToLowerInvariant()) < 0)
                    {
                        cookies[name] = part.Substring(eq + 1).Trim();
                    }
                }
            }
            return cookies;
        }

        /// <summary>
        /// The request headers that send the cookies back: {"Cookie": "k=v; k2=v2"}.
        /// </summary>
        public static Dictionary<string, string> GetCookieRequestHeader(Dictionary<string, string> cookies)
        {
            List<string> pairs = new List<string>();
            foreach (KeyValuePair<string, string> cookie in cookies)
            {
                pairs.Add(cookie.Key + "=" + cookie.Value);
            }
            Dictionary<string, string> headers = new Dictionary<string, string>();
            headers["Cookie"] = string.Join("; ", pairs.ToArray());
            return headers;
        }
    }
}
