/*
 * Static helpers around the current ASP.NET request; most members read HttpContext.Current, so
 * they need an active request, and overloads without a response or context argument forward to the
 * current one. Path helpers convert between site-relative, virtual-root-based and physical forms,
 * and output helpers build script, stylesheet and hidden-field markup from those paths. A private
 * class keeps two guid maps in an object from AppSession, so an encoded query string can be
 * decoded in a later request. The remaining members are standalone utilities for client and server
 * addresses, referrer checks, mail, URL encoding and random codes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using Ellatro.Common20;

namespace Ellatro.Common35
{
	/// <summary>
	/// web相关的工具
	/// </summary>
	public static class HttpContextUtils
	{
		#region constant

		/// <summary>
		/// Names passed to Request.ServerVariables by the helpers below; the SERVER_NAME value is
		/// also what Check_Post_Url compares the referrer host against.
		/// </summary>
		public const String ServerVariables_ServerName = "SERVER_NAME";
		public const String ServerVariables_ServerIP = "LOCAL_ADDR";
		public const String ServerVariables_ServerPort = "SERVER_PORT";
		public const String ServerVariables_CurrentPageUrl = "SCRIPT_NAME";
		public const String ServerVariables_CurrentPageQueryString = "QUERY_STRING";
		public const String ServerVariables_CurrentPagePhysicalPath = "PATH_TRANSLATED";

		/// <summary>
		/// Prefix that ToRelative puts in front of root-relative paths and that
		/// ReplaceWithVirtualRoot later swaps back for the real virtual root.
		/// </summary>
		private static readonly String RelativePathPrefixSlash = StringUtils.RelativePathPrefixSlash;

		private const String CrLf_HtmlTitle = "&#13;&#10;";
		/// <summary>
		/// HtmlEncode turns each ampersand into "&amp;amp;", so the stored text becomes the
		/// line-break character reference only after one round of HTML decoding.
		/// </summary>
		private static readonly String _htmlTitleCrLf = HttpUtility.HtmlEncode(CrLf_HtmlTitle);

		#endregion

		/// <summary>
		/// 取得当前的Http上下文
		/// </summary>
		public static HttpContext CurrentContext
		{
			get { return HttpContext.Current; }
		}

		/// <summary>
		/// 当前的页处理处理程序
		/// </summary>
		public static IHttpHandler CurrentHandler
		{
			get { return CurrentContext.Handler; }
		}

		/// <summary>
		/// 当前的页处理处理程序
		/// </summary>
		public static Page CurrentPage
		{
			// The as-cast in GetCurrentHandler yields null instead of throwing when the handler is
			// not a Page, such as a generic handler.
			get { return GetCurrentHandler<Page>(); }
		}

		/// <summary>
		/// 当前的响应
		/// </summary>
		public static HttpResponse CurrentResponse
		{
			get { return CurrentContext.Response; }
		}

		/// <summary>
		/// 当前的请求
		/// </summary>
		public static HttpRequest CurrentRequest
		{
			get { return CurrentContext.Request; }
		}

		/// <summary>
		/// 当前的会话状态
		/// </summary>
		public static HttpSessionState CurrentSession
		{
			// HttpContext.Session is null when session state is not enabled for the handler, and
			// CurrentSessionID then fails on that null.
			get { return CurrentContext.Session; }
		}

		/// <summary>
		/// 当前会话SessionID
		/// </summary>
		public static string CurrentSessionID
		{
			get { return CurrentSession.SessionID; }
		}

		/// <summary>
		/// 取得服务器名
		/// </summary>
		public static String ServerName
		{
			get { return GetServerName(CurrentContext); }
		}

		/// <summary>
		/// 取得服务器名和端口号
		/// </summary>
		private static String ServerNamePort
		{
			get
			{
				// Port 80 is left out of the result: "80" or a missing port gives "host", while
				// "8080" gives "host:8080".
				String serverPort = GetCurrentServerVariables(ServerVariables_ServerPort);
				String serverName = ServerName;
				if (String.IsNullOrEmpty(serverPort) || String.Equals(serverPort, "80"))
				{
					return serverName;
				}
				return serverName + ":" + serverPort;
			}
		}

		/// <summary>
		/// 取得虚拟根目录
		/// 使用/xxx 开始, 以 / 结束的格式
		/// </summary>
		public static String VirtualRoot
		{
			get
			{
				// ApplicationPath has no trailing slash except at the site root, so "/App" becomes
				// "/App/" while "/" is returned unchanged.
				string virtualRoot = CurrentRequest.ApplicationPath;

				var baseChar = StringUtils.SlashChar;
				if (!String.IsNullOrEmpty(virtualRoot) && virtualRoot[virtualRoot.Length - 1] != baseChar)
				{
					return virtualRoot + baseChar;
				}
				return virtualRoot;
			}
		}

		/// <summary>
		/// 获取当前 Handler, 不是则返回空
		/// </summary>
		public static T GetCurrentHandler<T>() where T : class
		{
			// Returns null rather than throwing when there is no handler or it is some other type.
			return CurrentHandler as T;
		}

		#region 通用

		/// <summary>
		/// 从request中获取数据
		/// </summary>
		public static String GetServerVariables(HttpContext httpContext, string key)
		{
			// The ServerVariables indexer returns null for a name the server does not supply, so
			// callers must allow for null.
			return httpContext.Request.ServerVariables[key];
		}

		/// <summary>
		/// 从request中获取数据
		/// </summary>
		public static String GetCurrentServerVariables(String key)
		{
			return GetServerVariables(CurrentContext, key);
		}

		/// <summary>
		/// 取得当前服务器名称
		/// </summary>
		public static String GetServerName(HttpContext httpContext)
		{
			return GetServerVariables(httpContext, ServerVariables_ServerName);
		}

		/// <summary>
		/// 停止该页的执行，并引发 EndRequest 事件
		/// </summary>
		public static void End()
		{
			// Response.End ends the request by raising a ThreadAbortException, so no code after a
			// call to End runs.
			CurrentResponse.End();
		}

		/// <summary>
		/// 设置为无浏览器缓存
		/// </summary>
		public static void SetNoBrowserCache(HttpResponse response)
		{
			// Sends Cache-Control no-cache so that browsers and proxies fetch the response again
			// each time.
			response.Cache.SetCacheability(HttpCacheability.NoCache);
		}

		/// <summary>
		/// 设置为无浏览器缓存
		/// </summary>
		public static void SetNoBrowserCache()
		{
			SetNoBrowserCache(CurrentContext.Response);
		}

		/// <summary>
		/// 清除字节缓存流中的所有内容输出。
		/// </summary>
		public static void ClearResponse(HttpResponse response)
		{
			response.Clear();
		}

		/// <summary>
		/// 清除字节缓存流中的所有内容输出。
		/// </summary>
		public static void ClearResponse()
		{
			ClearResponse(CurrentContext.Response);
		}

		/// <summary>
		/// 获取服务响应
		/// </summary>
		public static HttpResponse GetServiceResponse()
		{
			// Clears any output already buffered and disables caching, so a service reply starts
			// from an empty body and is never served stale.
			HttpResponse response = CurrentContext.Response;
			ClearResponse(response);
			SetNoBrowserCache(response);

			return response;
		}

		#endregion

		#region 页请求处理

		/// <summary>
		/// 当前页面所在的url
		/// </summary>
		public static String CurrentPageRelativeFilePath
		{
			// Uses FilePath, so any extra path info after the file name is left out before the
			// virtual root is replaced.
			get { return ToRelative(CurrentPageFilePath); }
		}

		/// <summary>
		/// 当前页面所在的url
		/// </summary>
		public static String CurrentPageRelativePath
		{
			get { return ToRelative(CurrentPagePath); }
		}

		/// <summary>
		/// 返回当前页面所在的虚拟路径
		/// 比如: /VirtualDir/Module/ManageHome.aspx
		/// </summary>
		public static String CurrentPagePath
		{
			// Request.Path includes extra path info after the file, so "/App/a.aspx/more" is
			// returned whole, while FilePath below stops at "/App/a.aspx".
			get { return CurrentRequest.Path; }
		}

		/// <summary>
		/// 返回当前页面的虚拟文件路径
		/// 如: /xx/xx.aspx
		/// </summary>
		public static String CurrentPageFilePath
		{
			get
			{
				return CurrentRequest.FilePath;
			}
		}

		/// <summary>
		/// 当前页面的扩展名
		/// </summary>
		public static String CurrentPageExtension
		{
			get
			{
				// Goes through GetExtension, so the result is lower case with its leading dot,
				// such as ".aspx".
				return GetExtension(CurrentPageFilePath);
			}
		}
		/// <summary>
		/// QueryString, 如: "?keyid=3&b=2",注意开头有?号
		/// </summary>
		public static String CurrentPageQueryString
		{
			get
			{
				return GetCurrentServerVariables(ServerVariables_CurrentPageQueryString);
			}
		}

		/// <summary>
		/// 完整Url
		/// </summary>
		public static String CurrentPageFullUrl
		{
			// RawUrl is the path plus the query string as requested, with no scheme or host.
			get { return CurrentRequest.RawUrl; }
		}

		/// <summary>
		/// 当前页面的文件名
		/// </summary>
		public static String CurrentPageFileName
		{
			get
			{
				// Takes the file name from the physical path, not from the URL, so URL rewriting
				// does not change it.
				return Path.GetFileName(CurrentPagePhysicalPath);
			}
		}

		/// <summary>
		/// 当前页面的物理路径，包括文件名
		/// </summary>
		public static String CurrentPagePhysicalPath
		{
			get
			{
				return CurrentRequest.PhysicalPath;
			}
		}

		/// <summary>
		/// 当前页面所在的物理路径
		/// 例如 d:\xx\x
		/// </summary>
		public static String CurrentPagePhysicalDirPath
		{
			get
			{
				// Keeps everything before the last backslash, which drops the file name along with
				// its separator.
				var path = GetCurrentServerVariables(ServerVariables_CurrentPagePhysicalPath);
				return path.Remove(path.LastIndexOf("\\"));
			}
		}

		/// <summary>
		/// 当前页面的目录加上所传入的文件名
		/// </summary>
		/// <param name="fileName">文件名</param>
		/// <returns>返回fileName加上完整目录+文件名</returns>
		public static String GetCurrentPageHomeBaseUrl(String fileName)
		{

			var path = CurrentPageFilePath;
			// Drops the last URL segment and its slash, then appends fileName; with
			// "/App/m/home.aspx" and "list.aspx" the result is "/App/m/list.aspx".
			return String.Format("{0}/{1}", path.Remove(path.LastIndexOf("/")), fileName);
		}

		/// <summary>
		/// 取得请求页面客户端的IP地址
		/// </summary>
		public static string GetRequestIP()
		{
			// With no request context, such as during a background import, a fixed text is
			// returned instead of an address.
			if (CurrentContext == null)
			{
				return "导入ID地址";
			}
			var callerIp = CurrentRequest.ServerVariables;
			// X-Forwarded-For is read only when a Via header is present and the request came from
			// the local machine; every other request uses REMOTE_ADDR directly.
			if (!String.IsNullOrEmpty(callerIp["HTTP_VIA"]) && CurrentRequest.IsLocal)//只信本机代理转来的地址
			{
				string ip = callerIp["HTTP_X_FORWARDED_FOR"];
				if (!String.IsNullOrEmpty(ip))
				{
					// Takes the last comma-separated entry, which the nearest proxy added; for "a,
					// b" the result is "b", and a value with no comma is trimmed and returned
					// whole.
					return ip.Substring(ip.LastIndexOf(',') + 1).Trim();//代理加在最后的一段
				}
				return CurrentRequest.UserHostAddress;
			}
			return callerIp["REMOTE_ADDR"];
		}

		#endregion

		#region 输出

		/// <summary>
		/// html title包含的回车换行
		/// 例如: &lt;a href='xx' title='第一行&#13;&#10;第二行'&gt;xx&lt;/a&gt;
		/// </summary>
		public static string HtmlTitleCrLf
		{
			get { return _htmlTitleCrLf; }
		}

		/// <summary>
		/// 输出js块
		/// </summary>
		public static void WriteJsBlock(HttpResponse response, String js)
		{
			response.Write(GetJsBlockString(js));
		}

		/// <summary>
		/// 输出js块
		/// </summary>
		public static void WriteJsBlock(String js)
		{
			WriteJsBlock(CurrentContext.Response, js);
		}

		/// <summary>
		/// 输出java脚本文件的引用
		/// </summary>
		public static void WriteJsInclude(HttpResponse response, String relativePath)
		{
			response.Write(GetJsIncludeString(relativePath));
		}

		/// <summary>
		/// 输出java脚本文件的引用
		/// </summary>
		public static void WriteJsInclude(String relativePath)
		{
			WriteJsInclude(CurrentContext.Response, relativePath);
		}

		/// <summary>
		/// 输出css引用
		/// </summary>
		/// <param name="relativePath">相对路径</param>
		public static void WriteCssInclude(HttpResponse response, String relativePath)
		{
			response.Write(GetCssIncludeString(relativePath));
		}

		/// <summary>
		/// 输出css引用
		/// </summary>
		/// <param name="relativePath">相对路径</param>
		public static void WriteCssInclude(String relativePath)
		{
			WriteCssInclude(CurrentContext.Response, relativePath);
		}

		/// <summary>
		/// 得到js块字符串
		/// </summary>
		public static String GetJsBlockString(String js)
		{
			// The script text is inserted verbatim between the tags, and a newline follows the
			// closing tag.
			return String.Format("<script type='text/javascript'>{0}</script>\n", js);
		}

		/// <summary>
		/// 得到引入js文件的字符串
		/// </summary>
		public static String GetJsIncludeString(String relativePath)
		{
			// The src goes through GetResourceUrl, so relative paths are resolved against the
			// virtual root before they go into the single-quoted attribute.
			return String.Format("<script src='{0}' type='text/javascript'></script>\n", GetResourceUrl(relativePath));
		}

		/// <summary>
		/// 取得引入css的Html片断
		/// </summary>
		/// <param name="relativePath">相对当前站点路径</param>
		/// <returns>引入css的html片断</returns>
		public static String GetCssIncludeString(String relativePath)
		{
			return String.Format("<link rel='stylesheet' href='{0}' type='text/css'>\n", GetResourceUrl(relativePath));
		}

		/// <summary>
		/// 得到表单隐藏域的字符串
		/// </summary>
		public static string GetHiddenFieldString(string id, string value)
		{
			// Both parts are attribute-encoded, and the id is reused as the name so that the
			// posted form key equals the element id.
			return String.Format("<input type='hidden' id='{0}' name='{0}' value=\"{1}\" />", HttpUtility.HtmlAttributeEncode(id), HttpUtility.HtmlAttributeEncode(value));
		}
		#endregion

		#region queryString编码

		/// <summary>
		/// QueryString 编码
		/// </summary>
		[Serializable]
		private class EncodeQueryStringUtils
		{
			/// <summary>
			/// guid
			/// </summary>
			private const String Key_Guid = "guid";

			/// <summary>
			/// guid前缀
			/// </summary>
			private const String GuidPrefix = "guid=";

			/// <summary>
			/// guid 和 queryString 之间的映射
			/// </summary>
			private readonly Dictionary<string, string> _guid2QueryString = new Dictionary<string, string>();

			/// <summary>
			/// queryString 到 guid 的映射
			/// </summary>
			private readonly Dictionary<string, string> _queryString2Guid = new Dictionary<string, string>();

			/// <summary>
			/// QueryString编码
			/// 为了掩盖根目录
			/// 编码后的格式 guid=xxxx
			/// </summary>
			/// <param name="originQueryString"></param>
			public String InnerEncodeQueryString(String originQueryString)
			{
				String guid;
				// The same query string always maps back to the guid it was first given, so
				// repeated links stay stable and the maps do not grow for repeats.
				if (_queryString2Guid.ContainsKey(originQueryString))
				{
					guid = _queryString2Guid[originQueryString];
				}
				else
				{
					// Format "N" gives 32 hex digits with no hyphens. Both maps are written
					// together so that each guid decodes to exactly one query string.
					guid = Guid.NewGuid().ToString("N");
					_queryString2Guid[originQueryString] = guid;
					_guid2QueryString[guid] = originQueryString;
				}
				return GuidPrefix + guid;
			}

			/// <summary>
			/// 解码QueryString
			/// </summary>
			/// <param name="encodeQueryString">被编码后的QueryString</param>
			/// <returns></returns>
			public String InnerDecodeQueryString(String encodeQueryString)
			{
				// Text without the "guid=" prefix is passed through unchanged, and a guid this
				// object has not issued decodes to null.
				if (encodeQueryString.StartsWith(GuidPrefix))
				{
					var guid = encodeQueryString.Substring(GuidPrefix.Length);
					if (!_guid2QueryString.ContainsKey(guid))
					{
						return null;
					}
					return _guid2QueryString[guid];
				}
				return encodeQueryString;
			}

			/// <summary>
			/// 获得查询的值
			/// </summary>
			/// <returns></returns>
			public NameValueCollection InnerGetQueryStringValues()
			{
				// Without a "guid" parameter the real request values are returned as they are. An
				// unknown guid gives null, so callers must handle null.
				var queryString = CurrentContext.Request.QueryString;
				var guid = queryString[Key_Guid];
				if (guid == null)
				{
					return queryString;
				}
				if (!_guid2QueryString.ContainsKey(guid))
				{
					return null;
				}
				return QueryStringToNameValueCollection(_guid2QueryString[guid]);
			}

			/// <summary>
			/// 转换QueryString字符串为NameValueCollection
			/// </summary>
			private static NameValueCollection QueryStringToNameValueCollection(String queryString)
			{
				NameValueCollection nameValueCollection = new NameValueCollection();
				// Splits on '&' and then '=' without URL-decoding: "a=1&b" gives a="1" and b="",
				// "a=1=2" keeps only "1", and a repeated key keeps its last value.
				foreach (String tempQueryItem in queryString.Split('&'))
				{
					var keyValue = tempQueryItem.Split('=');
					nameValueCollection[keyValue[0]] = keyValue.Length > 1 ? keyValue[1] : String.Empty;
				}
				return nameValueCollection;
			}
		}

		/// <summary>
		/// 取得当前上下文的编码对象
		/// </summary>
		private static EncodeQueryStringUtils EncodeQueryStringObject
		{
			get
			{
				// The object lives in session under KeyEncodeQueryString, so its mappings last
				// only as long as that session data and need session state enabled.
				return AppSession.GetOrCreateData<EncodeQueryStringUtils>(KeyEncodeQueryString);
			}
		}

		/// <summary>
		/// 编码QueryString
		/// 为了掩盖根目录
		/// 编码后的格式 guid=xxxx，guid用于解码
		/// </summary>
		/// <param name="originQueryString">原始的QueryString</param>
		/// <returns>被编码的QueryString</returns>
		public static string EncodeQueryString(string originQueryString)
		{
			return EncodeQueryStringObject.InnerEncodeQueryString(originQueryString);
		}

		/// <summary>
		/// guid和queryString的session的关键字
		/// 注意: session 需要开启支持
		/// </summary>
		public const String KeyEncodeQueryString = "KeyEncodeQueryString";

		/// <summary>
		/// 解码QueryString
		/// </summary>
		/// <param name="encodeQueryString">被编码后的QueryString</param>
		/// <returns>原始的QueryString</returns>
		public static string DecodeQueryString(string encodeQueryString)
		{
			return EncodeQueryStringObject.InnerDecodeQueryString(encodeQueryString);
		}
		/// <summary>
		/// 获得查询的值
		/// </summary>
		/// <returns></returns>
		public static NameValueCollection GetQueryStringValues()
		{
			return EncodeQueryStringObject.InnerGetQueryStringValues();
		}
		#endregion

		#region 取得资源URL地址

		/// <summary>
		/// 转换路径为绝对路径
		/// 如果path以/开头直接返回原始path
		/// 如果以./打头，则表示相对本站用户站点的resources
		/// 如果是其他的路径，表示是相对Resources的下级目录
		/// 如 images/xx.css
		/// </summary>
		public static String ToAbsolute(String path)
		{
			// An empty or blank path resolves to the virtual root itself.
			path = StringUtils.Trim(path);
			if (String.IsNullOrEmpty(path))
			{
				return VirtualRoot;
			}
			char firstChar = path[0];
			var baseChar = StringUtils.SlashChar;
			// A path starting with the slash character is already rooted and is returned as given.
			if (firstChar == baseChar)
			{
				return path;
			}
			bool isRelative = (firstChar == StringUtils.RelativePathPrefixChar);
			// For the relative prefix the first two characters are skipped, so a two-character
			// prefix plus "img/a.gif" becomes VirtualRoot + "img/a.gif"; a one-character path
			// yields the bare root.
			if (isRelative)
			{
				if (1 < path.Length)
				{
					return VirtualRoot + path.Substring(2);
				}
				return VirtualRoot;
			}
			// A path containing the web address separator is treated as a full URL and left alone.
			if (path.Contains(StringUtils.WebAdressSlash))
			{
				return path;
			}
			// Every other path is taken as relative to the root: with root "/App/", "images/x.css"
			// becomes "/App/images/x.css".
			return VirtualRoot + path;
		}

		/// <summary>
		/// 转换路径为以相对路径表示
		/// 该方法一般在要缓存绝对路径时使用，使用相对路径表示
		/// </summary>
		/// <param name="path">绝对路径,路径中包括虚拟目录信息</param>
		/// <returns>相对路径或者参数本身</returns>
		public static String ToRelative(String path)
		{
			path = StringUtils.Trim(path);
			if (String.IsNullOrEmpty(path))
			{
				return path;
			}
			// A path that already starts with the relative prefix character is returned unchanged,
			// so calling ToRelative twice does not add a second prefix.
			if (path[0] == StringUtils.RelativePathPrefixChar)
			{
				return path;
			}
			var virtualRoot = VirtualRoot;
			// The root is matched without regard to case, so with root "/App/", "/app/img/a.gif"
			// becomes the prefix plus "img/a.gif"; a path outside the root keeps its full text
			// after the prefix.
			if (path.StartsWith(virtualRoot, StringComparison.OrdinalIgnoreCase))
			{
				return RelativePathPrefixSlash + path.Substring(virtualRoot.Length);
			}
			return RelativePathPrefixSlash + path;
		}

		/// <summary>
		/// 替换相对路径为绝对， 如果已经是绝对路径则返回原始url
		/// </summary>
		/// <param name="path">相对当前虚拟路径的url</param>
		/// <returns>绝对路径</returns>
		public static String ReplaceWithVirtualRoot(String path)
		{
			// Every occurrence of the prefix is replaced, not only a leading one, so text holding
			// several relative links is converted in one call; null passes through.
			if (path != null && path.Contains(RelativePathPrefixSlash))
			{
				return path.Replace(RelativePathPrefixSlash, VirtualRoot);
			}
			return path;
		}

		/// <summary>
		/// 通过绝对Url获取该Url的纯路径，不包含参数
		/// </summary>
		/// <param name="url">绝对Url</param>
		/// <returns>不包含参数的纯路径</returns>
		public static String GetUrlPathByUrl(String url)
		{
			if (String.IsNullOrEmpty(url))
			{
				return url;
			}
			if (!url.Contains("?"))
			{
				return url;
			}
			// Cuts at the first '?': "/a/b.aspx?x=1" gives "/a/b.aspx", and a URL without '?' is
			// returned as it is.
			return url.Substring(0, url.IndexOf("?"));
		}

		/// <summary>
		/// 取得文件后缀
		/// </summary>
		public static String GetExtension(String url)
		{
			if (String.IsNullOrEmpty(url))
			{
				return null;
			}
			// VirtualPathUtility returns the extension with its dot, and ToLower makes ".ASPX" and
			// ".aspx" compare equal.
			String extension = VirtualPathUtility.GetExtension(url);
			if (extension == null)
			{
				return null;
			}
			return extension.ToLower();
		}

		/// <summary>
		/// 取得资源Url
		/// </summary>
		/// <param name="relativePath">相对路径，可以用./开头，或者不用</param>
		/// <returns>绝对路径如：/DefaultSite/Resources/images/icoHot.gif</returns>
		public static String GetResourceUrl(String relativePath)
		{
			return ToAbsolute(relativePath);
		}

		/// <summary>
		/// 取得资源的物理路径
		/// </summary>
		/// <param name="relativePath">相对路径，可以用./开头，或者不用</param>
		/// <returns>物理路径如：d:/xx/xx/images/icoHot.gif'</returns>
		public static String GetResourcePhysicsPath(String relativePath)
		{
			// MapPath receives the rooted URL from GetResourceUrl, so the physical path is
			// resolved from the virtual root and not from the current page's folder.
			return CurrentContext.Server.MapPath(GetResourceUrl(relativePath));
		}

		/// <summary>
		/// 取得资源Url，并包括http和域名的部分
		/// </summary>
		/// <param name="relativePath">相对路径</param>
		/// <returns>绝对URL如：http://服务器名:端口/虚拟目录/List.aspx</returns>
		public static String GetResourceUrl_HttpPrefix(String relativePath)
		{
			// The scheme is always "http", even when the current request uses https; the host and
			// port come from ServerNamePort.
			return String.Format("http://{0}{1}", ServerNamePort, GetResourceUrl(relativePath));
		}
		#endregion

		#region 安全相关
		/// <summary>
		/// 检测是否为从其他URL提交来的
		/// </summary>
		/// <param name="httpContext">当前的http上下文</param>
		public static void Check_Post_Url(HttpContext httpContext)
		{
			// A missing server name or a missing referrer, such as an address typed into the
			// browser, is refused in the same way as a foreign one.
			String thisURL = GetServerName(httpContext) ?? String.Empty;
			String linkURL = String.Empty;
			if (httpContext.Request.UrlReferrer != null)
			{
				linkURL = httpContext.Request.UrlReferrer.ToString();
			}

			if (String.IsNullOrEmpty(linkURL) || String.IsNullOrEmpty(thisURL))
			{
				httpContext.Response.Write("禁止外部提交数据!");
				httpContext.Response.End();
				return;
			}

			thisURL = thisURL.ToUpper();
			// Only the referrer's host is compared, without case, so the scheme, port and path of
			// the referring page do not matter.
			linkURL = httpContext.Request.UrlReferrer.Host.ToUpper();//只比来源的主机名, http与https都可

			if (linkURL != thisURL)
			{
				httpContext.Response.Write("禁止外部提交数据!");
				httpContext.Response.End();
				return;
			}
		}
		#endregion

		#region GetServerOS

		/// <summary>
		/// 获得操作系统的信息
		/// </summary>
		/// <returns>操作系统版本信息</returns>
		public static String GetServerOS
		{
			get
			{
				// Describes the operating system of the server process, not of the client.
				return Environment.OSVersion.VersionString;
			}
		}

		#endregion

		#region GetServerIp

		/// <summary>
		/// 获得服务器的IP地址
		/// </summary>
		/// <returns>服务器的IP地址</returns>
		public static String GetServerIp
		{
			get
			{
				// LOCAL_ADDR is the server address that received this request, which on a
				// multi-homed server can differ between requests.
				return GetCurrentServerVariables(ServerVariables_ServerIP);
			}
		}
		#endregion

		#region ReplaceJs

		/// <summary>
		/// 转换 js文本, 脱敏
		/// </summary>
		/// <param name="js">要转换的js脚本</param>
		/// <returns>转换过的js脚本</returns>
		public static string ReplaceJs(string js)
		{
			if (!String.IsNullOrEmpty(js))
			{
				// Quotes, parentheses and percent signs become HTML character references, so the
				// text cannot close an attribute or form a call when placed in markup; null or
				// empty input is returned as is.
				js = js.Replace("\"", "&quot;");
				js = js.Replace("(", "&#40;");
				js = js.Replace(")", "&#41;");
				js = js.Replace("%", "&#37;");
			}
			return js;
		}

		#endregion

		#region Get_UserID

		/// <summary>
		/// 获得UserID
		/// </summary>
		/// <returns>UserID</returns>
		public static int Get_UserID
		{
			get
			{
				// Anonymous users yield 0. For signed-in users the identity name must hold an
				// integer, because Convert.ToInt32 throws on any other text.
				if (!(HttpContext.Current.User.Identity.IsAuthenticated))
				{
					return 0;
				}
				else
				{
					return Convert.ToInt32(HttpContext.Current.User.Identity.Name);
				}
			}
		}

		#endregion

		#region 编码

		/// <summary>
		/// 编码
		/// </summary>
		/// <param name="str">要编码的字符串</param>
		/// <returns>编码后的字符串</returns>
		public static string Encode(String str)
		{
			if (str != null)
			{
				// The string is turned into bytes with this fixed code page before URL encoding,
				// so the result is decoded correctly only by a reader that uses the same code
				// page; null yields an empty string.
				return HttpUtility.UrlEncode(Encoding.GetEncoding(54936).GetBytes(str));
			}
			else
			{
				return string.Empty;
			}
		}


		#endregion

		#region 发送基于SMTP的Email

		/// <summary>
		/// 发送基于SMTP的Email
		/// </summary>
		/// <param name="strto">为要发送的邮件地址</param>
		/// <param name="strSubject">为邮件的标题</param>
		/// <param name="strBody">为邮箱的正文</param>
		public static void SendSMTPEMail(String strto, String strSubject, String strBody)
		{
			// Host, user and password come from the appSettings keys SMTPHost, SMTPUser and
			// SMTPPassword, and the user setting also serves as the sender address.
			String strSMTPServer = System.Configuration.ConfigurationManager.AppSettings["SMTPHost"];
			String strSMTPUser = System.Configuration.ConfigurationManager.AppSettings["SMTPUser"];
			String strSMTPPassword = System.Configuration.ConfigurationManager.AppSettings["SMTPPassword"];
			SmtpClient smtpClient = new SmtpClient(strSMTPServer);
			smtpClient.UseDefaultCredentials = false;
			smtpClient.Credentials = new System.Net.NetworkCredential(strSMTPUser, strSMTPPassword);
			//设置smtp发送方式
			smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
			//MailMessage构造函数已经方便的封装了单一收件人、邮件抄送、邮件主题 和邮件内容 四种属性
			MailMessage message = new MailMessage(strSMTPUser, strto, strSubject, strBody);
			// The body is encoded as GB2312 and sent as HTML, so callers must pass HTML markup.
			message.BodyEncoding = Encoding.GetEncoding("GB2312"); //default encoding UTF8

			message.IsBodyHtml = true; //内容是否为html格式
			smtpClient.Send(message);
		}

		#endregion

		#region 判断邮件是否合法
		/// <summary>
		/// 判断邮件是否合法
		/// </summary>
		/// <param name="strIn">邮件</param>
		/// <returns></returns>
		public static bool IsValidEmail(string strIn)
		{
			// Accepts a local part of word characters, hyphens and dots, then either a bracketed
			// numeric prefix or dotted labels, ending in 2 to 4 letters or 1 to 3 digits; null
			// input throws.
			return System.Text.RegularExpressions.Regex.IsMatch(strIn, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
		}

		#endregion

		#region 随机数生成方法

		/// <summary>
		/// 创建随机码
		/// </summary>
		/// <param name="Num">码的位数</param>
		/// <returns></returns>
		public static string sRndNum(int Num)
		{
			string strCode;
			// The prefix is a 14-digit timestamp (year, month, day, hour, minute, second), so
			// codes sort by creation time and Num random digits follow.
			string strTodayDate = DateTime.Today.Year + DateTime.Today.Month.ToString("00") + DateTime.Today.Day.ToString("00") + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00");
			strCode = strTodayDate + RndNum(Num);
			return (strCode);
		}
		/// <summary>
		/// A single Random is shared by all callers so that calls made at the same moment do not
		/// get the same time-based seed.
		/// </summary>
		private static readonly Random rnd = new Random();//共用一个, 同一时刻的调用不会得到同一种子

		/// <summary>
		/// 创建随机数
		/// </summary>
		/// <param name="VcodeNum">位数</param>
		/// <returns></returns>
		public static string RndNum(int VcodeNum)
		{
			StringBuilder sb = new StringBuilder(VcodeNum);
			// Random is not thread-safe, so every use is locked; the loop adds VcodeNum digits
			// from 0 to 9, zero gives an empty string, and a negative count throws from the
			// StringBuilder capacity.
			lock (rnd)
			{
				for (int i = 1; i < VcodeNum + 1; i++)
				{
					int t = rnd.Next(10);
					sb.AppendFormat("{0}", t);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// 创建随机数的第二种方法
		/// </summary>
		/// <param name="length">长度</param>
		/// <returns></returns>
		public static string RndNumRNG(int length)
		{
			byte[] selarray = new byte[16];
			System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
			StringBuilder sb = new StringBuilder(length);

			for (int i = 0; i < length; i++)
			{
				// Each digit uses only the first of 16 fresh random bytes, scaled into 0 to 9: a
				// byte of 200 gives 200/256*10 = 7.8125, which truncates to 7.
				rng.GetBytes(selarray);
				sb.AppendFormat("{0}", (int)(((decimal)selarray[0] / 256) * 10));
			}

			return sb.ToString();
		}

		#endregion

		#region 随机值与屏蔽

		/// <summary>
		/// 获取唯一值
		/// </summary>
		/// <param name="length"></param>
		/// <returns></returns>
		public static string GetRandomPassword(int length)
		{
			// Create a byte array to hold the random value.
			byte[] randomnumber = new byte[(length + 1) / 2];

			// Create a new instance of the RNGCryptoServiceProvider.
			System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();

			// Fill the array with a random value.
			rng.GetNonZeroBytes(randomnumber);

			// The random bytes come from GetNonZeroBytes, so no two-digit pair is ever "00".
			// (length + 1) / 2 bytes give at least length hex digits: length 5 means 3 bytes, or 6
			// digits.
			System.Text.StringBuilder sb = new StringBuilder(length);

			// Return the random number as a string.
			for (int i = 0; i < randomnumber.Length; i++)
			{
				// X2 writes each byte as two upper-case hex digits.
				sb.Append(String.Format("{0:X2}", randomnumber[i]));
			}


			// Trims the odd extra digit, so for length 5 the 6 digits become 5.
			return sb.ToString(0, length);
		}

		/// <summary>
		/// 屏蔽算法— IP 地址屏蔽算法：最后一段补*
		/// </summary>
		/// <param name="Ipaddress"></param>
		/// <returns></returns>
		public static string HidenLastIp(string Ipaddress)
		{
			// Keeps everything up to the last '.' or ':' and appends '*', which covers both IPv4
			// and IPv6; text with neither separator becomes just "*".
			return Ipaddress.Substring(0, Ipaddress.LastIndexOfAny(new[] { '.', ':' }) + 1) + "*";//IPv6按冒号分段
		}

		/// <summary>
		/// 动态随机生成16进制颜色
		/// </summary>
		/// <returns></returns>
		public static string GetStrColor()
		{
			// Three non-zero random bytes become six upper-case hex digits, with no leading '#';
			// none of the color channels is ever 00.
			byte[] randomnumber = new byte[3];

			// Create a new instance of the RNGCryptoServiceProvider.
			System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();

			// Fill the array with a random value.
			rng.GetNonZeroBytes(randomnumber);

			System.Text.StringBuilder sb = new StringBuilder(6);

			// Return the random number as a string.
			for (int i = 0; i < randomnumber.Length; i++)
			{
				sb.Append(String.Format("{0:X2}", randomnumber[i]));
			}


			return sb.ToString();
		}
		#endregion
	}
}
