/*
 * Static helpers over the current request's and response's cookie collections. Reads return the
 * trimmed cookie value, or null when the cookie is absent, and SetResponseCookie either writes or
 * expires a response cookie.
 */
using System;
using System.Web;
using Ellatro.Common20;

namespace Ellatro.Common35
{
    public static class AppCookie
    {
        public static HttpCookieCollection RequestCookies
        {
            get
            {
                return HttpContextUtils.CurrentRequest.Cookies;
            }
        }
        public static HttpCookieCollection ResponseCookies
        {
            get
            {
                return HttpContextUtils.CurrentResponse.Cookies;
            }
        }
        /// <summary>
        /// A missing cookie yields null rather than an exception; otherwise the value is passed
        /// through StringUtils.Trim.
        /// </summary>
        static string GetCookieValue(HttpCookie cookie)
        {
            if (cookie == null)
            {
                return null;
            }
            return StringUtils.Trim(cookie.Value);
        }
        public static HttpCookie GetRequestCookieObject(string key)
        {
            return RequestCookies[key];
        }
        public static HttpCookie GetResponseCookieObject(string key)
        {
            return ResponseCookies.Get(key);
        }
        public static string GetRequestCookie(string key)
        {
            return GetCookieValue(GetRequestCookieObject(key));
        }
        public static object GetResponseCookie(string key)
        {
            return GetCookieValue(GetResponseCookieObject(key));
        }



        public static void SetResponseCookie(string key, string value)
        {
            var httpCookie = GetResponseCookieObject(key);
            // An empty or null value deletes the cookie, because an expiry 30 days in the past
            // tells the browser to discard it; a real value gets a 30-day lifetime.
            if (string.IsNullOrEmpty(value))
            {
                httpCookie.Expires = DateTime.Now.AddDays(-30);
            }
            else
            {
                httpCookie.Value = value;
                httpCookie.Expires = DateTime.Now.AddDays(30);
            }
            ResponseCookies.Set(httpCookie);

        }
    }
}
