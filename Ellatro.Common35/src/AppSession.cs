/*
 * Wraps the current ASP.NET session so that callers outside a request, or in handlers without
 * session state, get no-ops and null results instead of exceptions. Every method except
 * GetOrCreateData checks HasAspNetSession before touching the private Session property, and
 * GetOrCreateData goes through GetData and SetData.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;

namespace Ellatro.Common35
{
    public static class AppSession
    {
        /// <summary>
        /// Dereferences HttpContext.Current without a check, so it is only read after
        /// HasAspNetSession has returned true.
        /// </summary>
        static HttpSessionState Session
        {
            get
            {
                return HttpContext.Current.Session;
            }
        }
        public static bool HasAspNetSession
        {
            get
            {
                var context = HttpContext.Current;
                return context != null && context.Session != null;
            }
        }
        public static void InitSession()
        {
            if (!HasAspNetSession)
            {
                return;
            }
            Session.Clear();
        }
        public static void SetData(string key, object data)
        {
            if (!HasAspNetSession)
            {
                return;
            }
            Session[key] = data;
        }
        public static T GetData<T>(string key)
            where T : class
        {
            if (!HasAspNetSession)
            {
                return default(T);
            }
            var obj = Session[key];
            // The as cast turns a stored value of another type into null, the same result as a
            // missing key.
            return obj as T;
        }
        public static T GetOrCreateData<T>(string key)
            where T: class,new()
        {
            // Without a session SetData does nothing, so each call returns a fresh instance that
            // is never saved. A value of a different type stored under the key is replaced.
            var data = GetData<T>(key);
            if (data == null)
            {
                data = new T();
                SetData(key, data);
            }
            return data;
        }


        public static object GetData(string key)
        {
            if (!HasAspNetSession)
            {
                return null;
            }
            var obj = Session[key];
            return obj;
        }
        public static void RemoveAll()
        {
            if (!HasAspNetSession)
            {
                return;
            }
            Session.RemoveAll();
        }
        public static void Abandon()
        {
            if (!HasAspNetSession)
            {
                return;
            }
            // Only a session that existed before this request is emptied and then abandoned; a new
            // one is left alone.
            if (Session.IsNewSession == false)
            {
                RemoveAll();
                Session.Abandon();
            }
        }
        public static void Remove(string key)
        {
            if (!HasAspNetSession)
            {
                return;
            }
            Session.Remove(key);
        }
    }
}
