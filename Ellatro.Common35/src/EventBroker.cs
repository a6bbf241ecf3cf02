/*
 * Relays the ASP.NET pipeline events of each attached HttpApplication to one shared set of
 * delegate properties, so code outside an HttpModule can react to them. Attach subscribes private
 * handlers on each application, each handler forwards to Fire, and Fire calls the matching
 * property unless the request path ends in a static-file extension. Until replaced, each property
 * holds a delegate that writes a debug trace, or for Error an error trace with the last server
 * error. The Disposed event unsubscribes the handlers and keeps a running count of attached
 * applications.
 */
using System;
using System.Threading;
using System.Web;
using System.Web.Caching;
using Ellatro.Common20;

namespace Ellatro.Common35
{
    /// <summary>
    /// 从HttpModule中搞到你想要的ASP.NET管道事件,如果你要使用HttpModule中的事件时,可以试试这把宝刀
    /// </summary>
    public class EventBroker
    {
        /// <summary>
        /// 提供一个单例方法用来获取EventBrocker
        /// </summary>
        static EventBroker()
        {
            // Runs once per AppDomain before the type is first used and hands the new broker to
            // Singleton<EventBroker> through the protected setter.
            Instance = new EventBroker();
        }

        private EventBroker()
        {
            // Each default delegate only writes a trace line with the event name and request path;
            // assigning a new delegate to the property drops this trace, while += keeps it.
            BeginRequest = delegate(object sender, EventArgs e) { WriteEventLog(sender, e, "AspNet BeginRequest"); };
            AuthenticateRequest = delegate(object sender, EventArgs e) { WriteEventLog(sender, e, "AspNet AuthenticateRequest"); };
            PostAuthenticateRequest = delegate(object sender, EventArgs e) { WriteEventLog(sender, e, "AspNet PostAuthenticateRequest"); };
            AuthorizeRequest = delegate(object sender, EventArgs e) { WriteEventLog(sender, e, "AspNet AuthorizeRequest"); };
            PostAuthorizeRequest = delegate(object sender, EventArgs e) { WriteEventLog(sender, e, "AspNet PostAuthorizeRequest"); };
            ResolveRequestCache = delegate(object sender, EventArgs e) { WriteEventLog(sender, e, "AspNet ResolveRequestCache"); };
            PostResolveRequestCache = delegate(object sender, EventArgs e) { WriteEventLog(sender, e, "AspNet PostResolveRequestCache"); };
            PostMapRequestHandler = delegate(object sender, EventArgs e) { WriteEventLog(sender, e, "AspNet PostMapRequestHandler"); };
            AcquireRequestState = delegate(object sender, EventArgs e) { WriteEventLog(sender, e, "AspNet AcquireRequestState"); };
            PostAcquireRequestState = delegate(object sender, EventArgs e) { WriteEventLog(sender, e, "AspNet PostAcquireRequestState"); };
            PreRequestHandlerExecute = delegate(object sender, EventArgs e) { WriteEventLog(sender, e, "AspNet PreRequestHandlerExecute"); };
            EndRequest = delegate(object sender, EventArgs e) { WriteEventLog(sender, e, "AspNet EndRequest"); };
            // Error logs through TraceUtils.Error together with Server.GetLastError(), so the
            // exception that ended the request reaches the trace.
            Error = delegate(object sender, EventArgs e) { WriteErrorEventLog(sender, e, "AspNet Error"); };
        }

        public static EventBroker Instance
        {
            get { return Singleton<EventBroker>.Instance; }
            // Protected so a subclass can install a different broker as the shared instance.
            protected set { Singleton<EventBroker>.Instance = value; }
        }

        #region 事件

        /// <summary>
        /// Settable delegates rather than events: Fire reads the current value at each pipeline
        /// event, so a change applies from the next event of any attached application, and setting
        /// one to null silences it.
        /// </summary>
        public EventHandler<EventArgs> BeginRequest { get; set; }
        public EventHandler<EventArgs> AuthenticateRequest { get; set; }
        public EventHandler<EventArgs> PostAuthenticateRequest { get; set; }
        public EventHandler<EventArgs> AuthorizeRequest { get; set; }
        public EventHandler<EventArgs> PostAuthorizeRequest { get; set; }
        public EventHandler<EventArgs> ResolveRequestCache { get; set; }
        public EventHandler<EventArgs> PostResolveRequestCache { get; set; }
        public EventHandler<EventArgs> PostMapRequestHandler { get; set; }
        public EventHandler<EventArgs> AcquireRequestState { get; set; }
        public EventHandler<EventArgs> PostAcquireRequestState { get; set; }
        public EventHandler<EventArgs> PreRequestHandlerExecute { get; set; }
        public EventHandler<EventArgs> EndRequest { get; set; }
        public EventHandler<EventArgs> Error { get; set; }

        #endregion

        /// <summary>
        /// Count of attached applications, changed with Interlocked because HttpApplication objects
        /// may be attached and disposed on different threads; it appears only in trace messages.
        /// </summary>
        private int observedApplications;

        #region 写事件(用于Debug)

        private static void WriteEventLog(object sender, EventArgs e, string message)
        {
            var application = sender as HttpApplication;
            if (application != null)
            {
                // Only HttpApplication senders are logged, since the request path is read from
                // application.Request.
                TraceUtils.Debug(string.Format("{0}: {1}", message, application.Request.Path));
            }
        }

        private static void WriteErrorEventLog(object sender, EventArgs e, string message)
        {
            var application = sender as HttpApplication;
            if (application != null)
            {
                TraceUtils.Error(string.Format("{0}: {1}", message, application.Request.Path),
                                 application.Server.GetLastError());
            }
        }

        #endregion

        /// <summary>
        /// 将上面的事件添加到Application对象所引发的对应事件中
        /// </summary>
        /// <param name="application">Application对象</param>
        public virtual void Attach(HttpApplication application)
        {
            // Attach runs per HttpApplication object; calling it twice on the same object
            // subscribes twice, so each event would reach Fire twice.
            Interlocked.Increment(ref observedApplications);

            TraceUtils.Info("EventBroker: Attaching to " + application + " - " + observedApplications);

            application.BeginRequest += Application_BeginRequest;
            application.AuthenticateRequest += Application_AuthenticateRequest;
            application.PostAuthenticateRequest += Application_PostAuthenticateRequest;
            application.AuthorizeRequest += Application_AuthorizeRequest;
            application.PostAuthorizeRequest += Application_PostAuthorizeRequest;
            application.ResolveRequestCache += Application_ResolveRequestCache;
            application.PostResolveRequestCache += Application_PostResolveRequestCache;
            application.PostMapRequestHandler += Application_PostMapRequestHandler;
            application.AcquireRequestState += Application_AcquireRequestState;
            application.PostAcquireRequestState += Application_PostAcquireRequestState;
            application.PreRequestHandlerExecute += Application_PreRequestHandlerExecute;
            application.EndRequest += Application_EndRequest;
            application.Error += Application_Error;
            // Disposed is what detaches the handlers again, so it is subscribed together with the
            // others.
            application.Disposed += Application_Disposed;
        }

        #region Application事件的handler

        private void Application_PreRequestHandlerExecute(object sender, EventArgs e)
        {
            Fire(sender, e, PreRequestHandlerExecute);
        }

        private void Application_PostAcquireRequestState(object sender, EventArgs e)
        {
            Fire(sender, e, PostAcquireRequestState);
        }

        private void Application_PostMapRequestHandler(object sender, EventArgs e)
        {
            Fire(sender, e, PostMapRequestHandler);
        }

        private void Application_PostResolveRequestCache(object sender, EventArgs e)
        {
            Fire(sender, e, PostResolveRequestCache);
        }

        private void Application_ResolveRequestCache(object sender, EventArgs e)
        {
            Fire(sender, e, ResolveRequestCache);
        }

        private void Application_PostAuthorizeRequest(object sender, EventArgs e)
        {
            Fire(sender, e, PostAuthorizeRequest);
        }

        private void Application_PostAuthenticateRequest(object sender, EventArgs e)
        {
            Fire(sender, e, PostAuthenticateRequest);
        }

        private void Application_AuthenticateRequest(object sender, EventArgs e)
        {
            Fire(sender, e, AuthenticateRequest);
        }

        private void Application_Disposed(object sender, EventArgs e)
        {
            // Decrements before detaching, so the trace shows how many applications remain
            // attached.
            Interlocked.Decrement(ref observedApplications);

            TraceUtils.Info("EventBroker: Disposing " + sender + " - " + observedApplications);

            // The -= lines remove the same instance-method delegates added in Attach, which match
            // because both are bound to this broker; the Disposed subscription itself stays in
            // place.
            var application = sender as HttpApplication;
            if (application != null)
            {
                application.BeginRequest -= Application_BeginRequest;
                application.AuthenticateRequest -= Application_AuthenticateRequest;
                application.PostAuthenticateRequest -= Application_PostAuthenticateRequest;
                application.AuthorizeRequest -= Application_AuthorizeRequest;
                application.PostAuthorizeRequest -= Application_PostAuthorizeRequest;
                application.ResolveRequestCache -= Application_ResolveRequestCache;
                application.PostResolveRequestCache -= Application_PostResolveRequestCache;
                application.PostMapRequestHandler -= Application_PostMapRequestHandler;
                application.AcquireRequestState -= Application_AcquireRequestState;
                application.PostAcquireRequestState -= Application_PostAcquireRequestState;
                application.PreRequestHandlerExecute -= Application_PreRequestHandlerExecute;
                application.EndRequest -= Application_EndRequest;
                application.Error -= Application_Error;
            }
        }

        #region 触发事件

        /// <summary>
        /// These handlers are protected, so a subclass can call or reuse them; all of them forward
        /// the same way through Fire.
        /// </summary>
        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            Fire(sender, e, BeginRequest);
        }

        protected void Application_AcquireRequestState(object sender, EventArgs e)
        {
            Fire(sender, e, AcquireRequestState);
        }

        protected void Application_AuthorizeRequest(object sender, EventArgs e)
        {
            Fire(sender, e, AuthorizeRequest);
        }

        protected void Application_Error(object sender, EventArgs e)
        {
            Fire(sender, e, Error);
        }

        protected void Application_EndRequest(object sender, EventArgs e)
        {
            Fire(sender, e, EndRequest);
        }

        /// <summary>
        /// A null property is skipped, and requests for static resources reach no subscriber for
        /// any forwarded event, Error included.
        /// </summary>
        private void Fire(object sender, EventArgs e, EventHandler<EventArgs> handler)
        {
            if (handler != null && !IsStaticResource(sender))
            {
                handler(sender, e);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Example: "/Content/site.CSS" yields ".CSS", lowercased to ".css", so the request counts
        /// as static; a path with no extension or a sender that is not an HttpApplication yields
        /// false.
        /// </summary>
        protected static bool IsStaticResource(object sender)
        {
            var application = sender as HttpApplication;
            if (application != null)
            {
                var path = application.Request.Path;
                var extension = VirtualPathUtility.GetExtension(path);
                if (extension == null)
                {
                    return false;
                }
                // The list also counts .axd and .ashx handler requests as static, so those
                // requests fire no broker events.
                switch (extension.ToLower())
                {
                    case ".css":
                    case ".gif":
                    case ".png":
                    case ".jpg":
                    case ".jpeg":
                    case ".js":
                    case ".axd":
                    case ".ashx":
                        return true;
                }
            }
            return false;
        }
    }
}
