/*
 * Base for HTTP modules that routes Init to an overridable OnInit and makes Dispose call OnDispose
 * at most once per module object; it also offers an overridable extension test for static files.
 */
using System;
using System.Web;

namespace Ellatro.Common35.HttpModules
{
    /// <summary>
    /// 为实现 ASP.NET 应用程序中的请求处理的高性能而提供了一系列模块化的服务
    /// </summary>
    public abstract class HttpModuleBase : IHttpModule
    {
        protected HttpModuleBase()
        {
            IsDisposed = false;
        }

        private bool IsDisposed { get; set; }

        /// <summary>
        /// 初始化模块并使其为处理做准备
        /// </summary>
        /// <param name="context">
        /// 一个 <see cref="T:System.Web.HttpApplication" /> 对象，它提供对 ASP.NET 应用程序中的所有应用程序对象（如内置对象、应用程序变量和事件）的访问。 
        /// </param>
        public void Init(HttpApplication context)
        {
            OnInit(context);
        }

        public void Dispose()
        {
            // Repeated Dispose calls return here; the flag is set after OnDispose, so if OnDispose
            // throws, a later Dispose tries again.
            if (IsDisposed)
            {
                return;
            }
            OnDispose();
            IsDisposed = true;
        }

        protected virtual void OnInit(HttpApplication context)
        {
        }

        protected virtual void OnDispose()
        {
        }

        /// <summary>
        /// Expects the extension with its leading dot and compares case-insensitively, so ".PNG"
        /// counts as static; null or empty gives false. Virtual, so a module can add or drop
        /// extensions.
        /// </summary>
        protected virtual bool IsStaticResource(string extension)
        {
            if (string.IsNullOrEmpty(extension))
            {
                return false;
            }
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
                default:
                    return false;
            }
        }
    }
}
