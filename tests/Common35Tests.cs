/*
 * Exercises Ellatro.Common35 helpers. Common35WebTests runs an ASP.NET application in its own
 * AppDomain: Site writes a web.config naming an encrypted connection string, the Jobs handler and
 * two modules, and each Get sends a Request worker that feeds page, cookie and headers to
 * HttpRuntime and captures status, headers and body in a serializable Reply. Session state carries
 * between requests only through the SessionCookie a test passes back. Common35Tests checks report
 * editing, ADO.NET parameters, random and address helpers, predicates, JSON text and a
 * synchronized dictionary in process. Common35WcfTests hosts a WCF service on loopback and checks
 * what its logger records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Xml;
using Ellatro.Common20;
using Ellatro.Common35;
using Ellatro.Common35.Cache;
using Ellatro.Common35.ExpGenerate;
using Ellatro.Common35.HttpModules;
using Ellatro.Common35.WCF;
using Ellatro.Log;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit builds one Site for the whole class, and every test here sends its requests to that
    /// same application.
    /// </summary>
    public class Common35WebTests : IClassFixture<Common35WebTests.Site>
    {
        private readonly Site web;
        public Common35WebTests(Site site) { web = site; }

        [Fact]
        public void AppCacheSessionAndCookie_WorkInAHostedRequest()
        {
            // The second argument is the raw Cookie header, theme=dark. The handler echoes that
            // cookie and sets lang, so lang=zh shows up among the response headers.
            var first = web.Get("state.job", "theme=dark");
            Assert.Equal("cookie=dark;same=True", first.Text);
            Assert.Contains("lang=zh", first.Headers);
            // Sending back only the session cookie shows that the user kept in session and the
            // greeting kept in the application cache both survive into a later request.
            var second = web.Get("whoami.job", first.SessionCookie);
            Assert.Equal("ann greeting=hello", second.Text);
        }

        [Fact]
        public void PermanentCaches_ComputeAValueOnce()
        {
            // The factory counts its runs. Two reads give one run, and after ExpireData the next
            // read runs it again, so calls goes from 1 to 2.
            int calls = 0;
            IPermanentCache cache = new HashTablePermanentCache();
            cache.SetData("c35.answer", () => { calls++; return "42"; });
            Assert.Equal("42", cache.GetData<string>("c35.answer"));
            Assert.Equal("42", cache.GetData("c35.answer"));
            Assert.Equal(1, calls);
            cache.ExpireData("c35.answer");
            Assert.Equal("42", cache.GetData<string>("c35.answer"));
            Assert.Equal(2, calls);
            // The ASP.NET-backed cache is checked inside a hosted request. The handler writes both
            // reads, the call count and ContainKey, expected as 1,1,calls=1,True.
            Assert.Equal("1,1,calls=1,True", web.Get("permanent.job").Text);
        }

        [Fact]
        public void AuthorizationModule_RefusesAnUnauthorisedRequest()
        {
            // With no role cookie, DenyModule answers admin.job with 403 and its own body. With
            // role=admin, the handler's page is served instead.
            var refused = web.Get("admin.job");
            Assert.Equal(403, refused.Status);
            Assert.Equal("denied", refused.Text);
            Assert.Equal("admin page", web.Get("admin.job", "role=admin").Text);
        }

        [Fact]
        public void ExportFile_WritesAListAsCsv()
        {
            var reply = web.Get("export.job");
            Assert.Contains("Content-Type: text/csv", reply.Headers);
            // The file name is sent URL-encoded as UTF-8, while the body bytes below are decoded
            // as GB2312.
            Assert.Contains("filename=" + HttpUtility.UrlEncode("零件", Encoding.UTF8) + ".csv", reply.Headers);
            // Splitting on newline and trimming carriage returns lets either line ending pass. The
            // expected last row shows an embedded quote written doubled.
            var lines = Encoding.GetEncoding("GB2312").GetString(reply.Body).Split('\n').Select(l => l.TrimEnd('\r'));
            // three headers over two fields: the header separators follow headers.Count
            Assert.Equal(new[] { "\"名称\",\"数量\",\"备注\"", "\"螺栓\",\"3\"", "\"nut\",\"10\"", "\"5\"\" pipe\",\"1\"" }, lines);
        }

        [Fact]
        public void HttpContextUtils_ChecksTheReferrerTrustsOnlyALocalProxyAndDecodesAGuidQuery()
        {
            // When a Remote header gives a non-local client, X-Forwarded-For is ignored and the
            // Remote address is reported, even with a Via header and an https referrer.
            Assert.Equal("posted 203.0.113.7", web.Get("post.job", null, "", "Referer: https://127.0.0.1/form", "Via: 1.1 p", "X-Forwarded-For: 6.6.6.6", "Remote: 203.0.113.7").Text);
            // Without Remote, the worker request's default address acts as a local proxy, and the
            // reported IP is the last X-Forwarded-For entry, not the first.
            Assert.Equal("posted 10.1.2.3", web.Get("post.job", null, "", "Referer: http://127.0.0.1/form", "Via: 1.1 p", "X-Forwarded-For: 6.6.6.6, 10.1.2.3").Text);
            // A referrer on another host is refused even when the local address appears in its
            // query string. The reply is then only the refusal text.
            Assert.Equal("禁止外部提交数据!", web.Get("post.job", null, "", "Referer: http://other.example/?back=http://127.0.0.1/").Text);
            // EncodeQueryString's output is sent as the query of a second request carrying the
            // same session cookie. Decoding it yields the single key a.
            var encoded = web.Get("encode.job");
            Assert.Equal("a", web.Get("decode.job", encoded.SessionCookie, encoded.Text).Text);
        }

        [Fact]
        public void EventBroker_DeliversAPipelineEvent()
        {
            // BrokerModule's handler stores the event name in Context.Items before the handler
            // runs, and broker.job writes it back.
            Assert.Equal("PreRequestHandlerExecute", web.Get("broker.job").Text);
        }

        [Fact]
        public void ConfigUtils_RoundTripsAConnectionString()
        {
            // Encryption must change the text and decryption must restore it. Site writes this
            // cipher form into web.config, and config.job returns it decrypted with its provider
            // prefix kept.
            string cipher = ConfigUtils.EncryptString_Database(Site.PlainDb);
            Assert.NotEqual(Site.PlainDb, cipher);
            Assert.Equal(Site.PlainDb, ConfigUtils.DecryptString_Database(cipher));
            Assert.Equal("provider=EFOracleProvider;provider connection string=" + Site.PlainDb, web.Get("config.job").Text);
        }

        /// <summary>A web application in its own AppDomain (ApplicationHost), with the test assemblies copied to its bin.</summary>
        public sealed class Site : IDisposable
        {
            /// <summary>
            /// Site encrypts this value into web.config at startup, and the config test compares
            /// the decrypted result against it.
            /// </summary>
            public const string PlainDb = "data source=localhost:1521/orcl;user id=u;password=p";
            private readonly string dir = Path.Combine(Path.GetTempPath(), "c35web-" + Guid.NewGuid().ToString("N"));
            private readonly Host host;

            /// <summary>
            /// Copies every DLL beside the tests into the site's bin, writes a web.config that maps
            /// *.job to Jobs and adds both modules, then starts the host. Shadow copying is off, so
            /// the copied assemblies load from bin directly.
            /// </summary>
            public Site()
            {
                Directory.CreateDirectory(Path.Combine(dir, "bin"));
                foreach (string f in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                    File.Copy(f, Path.Combine(dir, "bin", Path.GetFileName(f)));
                File.WriteAllText(Path.Combine(dir, "web.config"),
                    "<configuration><connectionStrings><add name=\"db\" connectionString=\"provider=EFOracleProvider;provider connection string=" +
                    ConfigUtils.EncryptString_Database(PlainDb) + "\"/></connectionStrings><system.web>" +
                    "<hostingEnvironment shadowCopyBinAssemblies=\"false\"/>" +
                    "<httpHandlers><add verb=\"*\" path=\"*.job\" type=\"Tests.Common35WebTests+Jobs, Tests\"/></httpHandlers>" +
                    "<httpModules><add name=\"deny\" type=\"Tests.Common35WebTests+DenyModule, Tests\"/>" +
                    "<add name=\"broker\" type=\"Tests.Common35WebTests+BrokerModule, Tests\"/></httpModules></system.web></configuration>");
                // CreateApplicationHost returns a proxy to a Host created in the new domain. The
                // cast works because Host derives from MarshalByRefObject.
                host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", dir);
            }

            /// <summary>
            /// The call crosses the domain boundary. Reply is Serializable, so it comes back as a
            /// copy.
            /// </summary>
            public Reply Get(string page, string cookie = null, string query = "", params string[] headers) { return host.Get(page, cookie, query, headers); }

            public void Dispose()
            {
                // An IOException during deletion, such as from a file still in use, is swallowed
                // so fixture teardown does not fail.
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }

        [Serializable]
        public class Reply
        {
            /// <summary>
            /// Status stays 200 unless the runtime calls SendStatus. Headers accumulate as Name:
            /// value lines, each ended by a newline.
            /// </summary>
            public int Status = 200;
            public string Headers = "";
            public byte[] Body;
            /// <summary>
            /// Text always decodes as UTF-8. The export test decodes Body itself with GB2312.
            /// </summary>
            public string Text { get { return Encoding.UTF8.GetString(Body); } }
            /// <summary>
            /// Takes the first Set-Cookie line for ASP.NET_SessionId and keeps the part before the
            /// first semicolon. For example, Set-Cookie: ASP.NET_SessionId=abc; path=/ gives
            /// ASP.NET_SessionId=abc, ready to pass as the next request's cookie. First throws if
            /// no session cookie was issued.
            /// </summary>
            public string SessionCookie { get { return Headers.Split('\n').Select(h => h.Trim()).First(h => h.StartsWith("Set-Cookie: ASP.NET_SessionId=")).Substring("Set-Cookie: ".Length).Split(';')[0]; } }
        }

        public class Host : MarshalByRefObject
        {
            /// <summary>
            /// Returning null gives the remoting proxy an unlimited lease, so the test domain's
            /// reference never expires between tests.
            /// </summary>
            public override object InitializeLifetimeService() { return null; }

            /// <summary>
            /// Runs one request through HttpRuntime and waits up to 30 seconds for EndOfRequest. On
            /// timeout it returns whatever was captured so far. The body bytes are copied into
            /// Reply only at the end.
            /// </summary>
            public Reply Get(string page, string cookie, string query, string[] headers)
            {
                var request = new Request(page, cookie, query, headers);
                HttpRuntime.ProcessRequest(request);
                request.Done.WaitOne(TimeSpan.FromSeconds(30));
                request.Reply.Body = request.Body.ToArray();
                return request.Reply;
            }
        }

        /// <summary>
        /// Worker request that hands the page, query, cookie and extra headers to the runtime. It
        /// collects status, headers and body in Reply instead of writing to a connection; the
        /// TextWriter.Null passed to the base discards the base writer's output.
        /// </summary>
        private class Request : SimpleWorkerRequest
        {
            private readonly string cookie;
            private readonly string[] headers;
            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public readonly MemoryStream Body = new MemoryStream();
            public readonly Reply Reply = new Reply();

            public Request(string page, string cookie, string query, string[] headers) : base(page, query, TextWriter.Null) { this.cookie = cookie; this.headers = headers; }
            /// <summary>
            /// Matches a supplied header by exact Name: prefix and returns the text after it, or
            /// null when no such header was given.
            /// </summary>
            private string Header(string name) { return headers.Where(h => h.StartsWith(name + ": ")).Select(h => h.Substring(name.Length + 2)).FirstOrDefault(); }
            /// <summary>
            /// The Cookie header comes only from the cookie argument. Every other known header,
            /// such as Referer or Via, is looked up by its standard name.
            /// </summary>
            public override string GetKnownRequestHeader(int index) { return index == HeaderCookie ? cookie : Header(GetKnownRequestHeaderName(index)); }
            /// <summary>
            /// Each header is split at its first ': ' so values may contain colons. Names the
            /// runtime knows are skipped here because GetKnownRequestHeader serves them; the rest,
            /// such as X-Forwarded-For and Remote, go out as unknown headers.
            /// </summary>
            public override string[][] GetUnknownRequestHeaders() { return headers.Select(h => h.Split(new[] { ": " }, 2, StringSplitOptions.None)).Where(h => GetKnownRequestHeaderIndex(h[0]) < 0).ToArray(); }
            /// <summary>
            /// A Remote header overrides the client address; without it, the base worker request's
            /// address is used.
            /// </summary>
            public override string GetRemoteAddress() { return Header("Remote") ?? base.GetRemoteAddress(); }
            /// <summary>
            /// Only the status code is kept; the description is dropped.
            /// </summary>
            public override void SendStatus(int statusCode, string statusDescription) { Reply.Status = statusCode; }
            /// <summary>
            /// Known response headers are turned into their names, so every header lands in the
            /// same text, for example Content-Type: text/csv.
            /// </summary>
            public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }
            public override void SendUnknownResponseHeader(string name, string value) { Reply.Headers += name + ": " + value + "\n"; }
            public override void SendResponseFromMemory(byte[] data, int length) { Body.Write(data, 0, length); }
            /// <summary>
            /// Releases the wait in Host.Get once the runtime has finished the response.
            /// </summary>
            public override void EndOfRequest() { Done.Set(); }
        }

        public class Part
        {
            public string Name { get; set; }
            public int Qty { get; set; }
        }

        /// <summary>
        /// One handler serves every *.job page, choosing the case by file name without extension.
        /// IRequiresSessionState makes session state available to the AppSession calls.
        /// </summary>
        public class Jobs : IHttpHandler, IRequiresSessionState
        {
            public bool IsReusable { get { return false; } }

            public void ProcessRequest(HttpContext context)
            {
                var response = context.Response;
                switch (Path.GetFileNameWithoutExtension(context.Request.FilePath))
                {
                    case "state":
                        AppCache.SetData("greeting", "hello");
                        AppSession.SetData("user", "ann");
                        AppCookie.SetResponseCookie("lang", "zh");
                        // Both GetOrCreateData calls for the same key must return the same list
                        // instance, so the second call finds what the first one stored.
                        bool same = AppSession.GetOrCreateData<List<string>>("basket") == AppSession.GetOrCreateData<List<string>>("basket");
                        response.Write("cookie=" + AppCookie.GetRequestCookie("theme") + ";same=" + same);
                        break;
                    case "whoami":
                        response.Write(AppSession.GetData<string>("user") + " greeting=" + AppCache.GetData<string>("greeting"));
                        break;
                    case "permanent":
                        int calls = 0;
                        var cache = new ASPNetPermanentCache();
                        // The factory returns ++calls. The first read stores 1 and the second
                        // returns that stored 1 without running the factory again. Because
                        // concatenation evaluates left to right, calls is read after both reads.
                        cache.SetData("answer", () => ++calls);
                        response.Write(cache.GetData("answer") + "," + cache.GetData("answer") + ",calls=" + calls + "," + cache.ContainKey("answer"));
                        break;
                    case "admin":
                        response.Write("admin page");
                        break;
                    case "export":
                        var parts = new List<Part> { new Part { Name = "螺栓", Qty = 3 }, new Part { Name = "nut", Qty = 10 }, new Part { Name = "5\" pipe", Qty = 1 } };
                        // The handler writes nothing after Export, so the body, the Content-Type
                        // and the file name header that the test checks all come from ExportFile.
                        ExportFile.Export<Part>(parts, "零件", new[] { "Name", "Qty" }, new[] { "名称", "数量", "备注" }, FileFormat.CSV);
                        break;
                    case "post":
                        // Check_Post_Url runs before any write. When it refuses, the reply holds
                        // only its message and posted never appears.
                        HttpContextUtils.Check_Post_Url(context);
                        response.Write("posted " + HttpContextUtils.GetRequestIP());
                        break;
                    case "encode":
                        response.Write(HttpContextUtils.EncodeQueryString("a"));
                        break;
                    case "decode":
                        // Writes the decoded query keys joined by commas; the test expects just a.
                        response.Write(string.Join(",", HttpContextUtils.GetQueryStringValues().AllKeys));
                        break;
                    case "broker":
                        response.Write(context.Items["broker"]);
                        break;
                    case "config":
                        response.Write(ConfigUtils.GetDecryptConnectionString("db"));
                        break;
                }
            }
        }

        /// <summary>
        /// Refuses only paths ending in /admin.job that lack a role=admin request cookie; every
        /// other path is allowed.
        /// </summary>
        public class DenyModule : AuthorizationModuleBase
        {
            protected override bool CheckAuthorization()
            {
                return !Application.Request.FilePath.EndsWith("/admin.job") || AppCookie.GetRequestCookie("role") == "admin";
            }

            protected override void OnFail()
            {
                // Sets status 403 and the text denied inside CompleteRequest, so the Jobs admin
                // page is never written.
                CompleteRequest(() => { Application.Response.StatusCode = 403; Application.Response.Write("denied"); });
            }
        }

        /// <summary>
        /// Attaches the shared EventBroker to the application and subscribes to
        /// PreRequestHandlerExecute. That event fires before Jobs runs, so broker.job can read the
        /// item it sets.
        /// </summary>
        public class BrokerModule : InitializerModuleBase<EventBroker>
        {
            protected override void DoInit(HttpApplication context)
            {
                EventBroker.Instance.Attach(context);
                EventBroker.Instance.PreRequestHandlerExecute += (s, e) => ((HttpApplication)s).Context.Items["broker"] = "PreRequestHandlerExecute";
            }
        }
    }

    /// <summary>
    /// In-process tests of the library parts that need neither a web host nor a network.
    /// </summary>
    public class Common35Tests
    {
        /// <summary>
        /// Minimal 2005 RDLC report with only a body height and a width, with no data sets, tables
        /// or parameters, for DynamicReport to extend.
        /// </summary>
        private const string EmptyRdlc = "<Report xmlns=\"http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition\" " +
            "xmlns:rd=\"http://schemas.microsoft.com/SQLServer/reporting/reportdesigner\"><Body><Height>2cm</Height></Body><Width>16cm</Width></Report>";

        [Fact]
        public void DynamicReport_AddsAndRemovesAColumnInAnRdlcFile()
        {
            // Most assertions run on a fresh DynamicReport read from the file, so they check what
            // was written to disk.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".rdlc");
            File.WriteAllText(file, EmptyRdlc);
            var report = new DynamicReport(file);
            // A second data set with field Keep is added first, so removing the table column later
            // can be shown to delete only the Name field.
            report.AddDataSet("Other", "src", "T0");
            report.AddDataSetColumn("Other", "Keep", "System.String");
            report.AddDataSet("Parts", "src", "T1");
            report.AddTable("tbl", "Parts", 0);
            report.AddDataSetColumn("Parts", "Name", "System.String");
            report.AddTableColumn("tbl", "3");
            report.AddTableHeaderCell("tbl", "hName", "Name");
            report.AddDetailsCell("tbl", "dName", "=Fields!Name.Value");
            // A second AddReportWidth replaces the first rather than adding another: the saved
            // report holds a single Width of 12cm.
            report.AddReportWidth("10");
            report.AddReportWidth("12");
            report.AddParamter("Shown", "Shown?", "Boolean", true);
            // CreateTextBox builds the element from its arguments. A Top of 1.5F comes back as
            // 1.5cm, with size, family and alignment under Style.
            var title = report.CreateTextBox("title", "Parts", 1.5F, "14pt", "Arial", "Left", report.doc.CreateElement("Style", report.ns));
            Assert.Equal("1.5cm 14pt Arial Left", string.Join(" ", new[] { "Top", "Style/default:FontSize", "Style/default:FontFamily", "Style/default:TextAlign" }.Select(n => title.SelectSingleNode("default:" + n, report.xnm).InnerText)));
            // The returned names are relative to the target folder, so each is joined to the temp
            // path before deletion.
            string[] copies = { DynamicReport.CreatNewXML(file, Path.GetTempPath()), DynamicReport.CreatNewXML(file, Path.GetTempPath()) }; // in one second
            Assert.NotEqual(copies[0], copies[1]);
            Array.ForEach(copies, c => File.Delete(Path.Combine(Path.GetTempPath(), c)));

            var saved = new DynamicReport(file);
            Assert.True(saved.IsTableHeaderExist("tbl", "hName") && saved.IsDetailColExist("tbl", "dName"));
            Assert.Equal("12cm", saved.root.SelectSingleNode("/default:Report/default:Width", saved.xnm).InnerText);
            Assert.Single(saved.root.SelectNodes("default:Width", saved.xnm).Cast<XmlNode>());
            // AddParamter's last argument, true, is saved as the parameter's AllowBlank value.
            Assert.Equal("true", saved.root.SelectSingleNode("//default:ReportParameter[@Name='Shown']/default:AllowBlank", saved.xnm).InnerText);

            // Removing the table's column also removes its detail cell and the Name data-set
            // field, while the other data set's Keep field stays.
            saved.RemoveTableColumn("tbl");
            var removed = new DynamicReport(file);
            Assert.False(removed.IsDetailColExist("tbl", "dName"));
            Assert.Empty(removed.root.SelectNodes("//default:TableColumn", removed.xnm).Cast<XmlNode>());
            Assert.False(removed.IsDataSetFieldExist("Name"));
            Assert.True(removed.IsDataSetFieldExist("Keep"));
            File.Delete(file);
        }

        [Fact]
        public void AdoNetExtension_BuildsTypedAndOutputParameters()
        {
            // CreateCommand_Sp on an unopened connection is enough, because nothing here executes
            // the command.
            using (var cmd = new SqlConnection().CreateCommand_Sp("p_save_part"))
            {
                cmd.AddParameter("id", 5);
                cmd.AddParameter("name", "abc");
                // A null value with an explicit DbType keeps that type, here Boolean. Untyped
                // values take theirs from the CLR type, so 5 gives Int32 and 2L gives Int64.
                cmd.AddParameter("flag", null, DbType.Boolean);
                cmd.AddParameter("version", 2L, ParameterDirection.InputOutput);
                // GetOutputParameters returns both the InputOutput and the Output parameter, in
                // the order they were added.
                cmd.AddParameters(cmd.CreateParameter_Int32("total").SetOutput());
                Assert.Equal(CommandType.StoredProcedure, cmd.CommandType);
                Assert.Equal("Int32,String,Boolean,Int64,Int32", string.Join(",", cmd.Parameters.Cast<SqlParameter>().Select(p => p.DbType)));
                // A string parameter's Size is one more than its value's length: abc gives 4, and
                // after setting longer it becomes 7.
                Assert.Equal(4, cmd.GetParameter("name").Size);
                Assert.Equal(new[] { "version", "total" }, cmd.GetOutputParameters().Select(p => p.ParameterName));
                cmd.SetParameterValue("total", (object)7);
                // The value set as object is read back through the typed Int32 getter.
                // IsParameterValueExist is false for a name with no parameter.
                Assert.Equal(7, cmd.GetParameterValue_Int32("total"));
                Assert.True(cmd.IsParameterValueExist("total"));
                Assert.False(cmd.IsParameterValueExist("missing"));
                cmd.SetParameterValue("name", "longer");
                Assert.Equal(7, cmd.GetParameter("name").Size);
            }
        }

        [Fact]
        public void HttpContextUtils_RandomDigitsAndPasswordsHaveTheirLengthAndEveryDigit()
        {
            // RndNum(500) must contain every digit from 0 to 9 and nothing else.
            Assert.Equal("0123456789", string.Concat(HttpContextUtils.RndNum(500).Distinct().OrderBy(c => c)));
            // Each password must have exactly the requested length.
            Assert.Equal(new[] { 7, 8 }, new[] { HttpContextUtils.GetRandomPassword(7).Length, HttpContextUtils.GetRandomPassword(8).Length });
            // The last IPv4 octet, or the IPv6 part after the final colon, is replaced with an
            // asterisk.
            Assert.Equal(new[] { "10.0.0.*", "fe80::*" }, new[] { HttpContextUtils.HidenLastIp("10.0.0.7"), HttpContextUtils.HidenLastIp("fe80::1") });
        }

        [Fact]
        public void ExpressionUtils_CombinesPredicates()
        {
            // True<int>() starts an And chain and False<int>() starts an Or chain. Compiled, they
            // keep 3 and 4, and 1 and 9, out of 0 to 9.
            var between = ExpressionUtils.True<int>().And(x => x > 2).And(x => x < 5).Compile();
            var either = ExpressionUtils.False<int>().Or(x => x == 1).Or(x => x == 9).Compile();
            Assert.Equal(new[] { 3, 4 }, Enumerable.Range(0, 10).Where(between));
            Assert.Equal(new[] { 1, 9 }, Enumerable.Range(0, 10).Where(either));
        }

        [Fact]
        public void JsonDataUtils_RendersATree()
        {
            var root = new JsonDataUtils();
            // Set quotes a value and escapes a single quote, SetBool writes true as '1', and Set
            // with false leaves 7 unquoted.
            root.Set("text", "Bob's");
            root.SetBool("expanded", true);
            var child = new JsonDataUtils();
            child.Set("id", "7", false);
            root.Children.Add(child);
            const string expected = "{text:'Bob\\'s',expanded:'1',children:[{id:7}]}";
            Assert.Equal(expected, root.FullJson);
            // FullJson is read a second time to show that repeated reads return the same text, not
            // a duplicated children list.
            Assert.Equal(expected, root.FullJson);
            // With true, ToArray quotes each item.
            Assert.Equal("['a','b']", JsonDataUtils.ToArray(new[] { "a", "b" }, true));
        }

        [Fact]
        public void SyncHashDictionary_TakesWritesFromTwoThreads()
        {
            // Two threads each write and read back 2000 keys in separate ranges, 0 to 1999 and
            // 10000 to 11999. The final count of 4000 shows that no write was lost.
            var dict = new SyncHashDictionary<int, string>();
            var threads = Enumerable.Range(0, 2).Select(t => new Thread(() =>
            {
                for (int i = 0; i < 2000; i++)
                {
                    dict[t * 10000 + i] = "v" + i;
                    Assert.Equal("v" + i, dict[t * 10000 + i]);
                }
            })).ToList();
            threads.ForEach(t => t.Start());
            threads.ForEach(t => t.Join());
            Assert.Equal(4000, dict.ToDictionary().Count);
            // An absent key reads as null rather than throwing.
            Assert.Null(dict[-1]);
        }
    }

    /// <summary>
    /// This collection runs apart from all others, because its test sets the process-wide
    /// EnvironmentUtils.Logger.
    /// </summary>
    [CollectionDefinition("Common35 logger", DisableParallelization = true)]
    public class Common35LoggerCollection { }

    [Collection("Common35 logger")]
    public class Common35WcfTests
    {
        [ServiceContract]
        public interface IEcho
        {
            [OperationContract] string Echo(string text);
            [OperationContract] void Fail();
        }

        public class EchoService : IEcho
        {
            public string Echo(string text) { return "echo " + text; }
            public void Fail() { throw new InvalidOperationException("pump jammed"); }
        }

        /// <summary>
        /// Records each line with a level prefix. The list is locked because service threads log
        /// while the test thread reads it.
        /// </summary>
        private class ListLogger : ILogNet
        {
            public readonly List<string> Lines = new List<string>();
            private void Add(string line) { lock (Lines) Lines.Add(line); }
            public void Debug(string message) { Add("DEBUG " + message); }
            public void Error(string message) { Add("ERROR " + message); }
            public void Error(string message, Exception ex) { Add("ERROR " + message + " " + ex); }
            public void Fatal(string message) { Add("FATAL " + message); }
            public void Fatal(string message, Exception ex) { Add("FATAL " + message + " " + ex); }
            public void Info(string message) { Add("INFO " + message); }
            public void Warn(string message) { Add("WARN " + message); }
        }

        [Fact]
        public void ServiceHostWrapper_HostsOnLoopbackAndLogsFaults()
        {
            // Binding to port 0 lets the system pick a free port; the listener is stopped at once
            // so the service can take that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var log = new ListLogger();
            // The service's error handling logs through EnvironmentUtils.Logger, so this list
            // captures it. The finally block resets the logger to null.
            EnvironmentUtils.Logger = log;
            var address = new Uri("http://127.0.0.1:" + port + "/echo");
            try
            {
                using (var host = new ServiceHostWrapper { ServiceType = typeof(EchoService), BaseAddresses = new[] { address } })
                using (var factory = new ChannelFactory<IEcho>(new BasicHttpBinding(), new EndpointAddress(address)))
                {
                    host.TryOpen();
                    IEcho client = factory.CreateChannel();
                    Assert.Equal("echo hi", client.Echo("hi"));
                    // The service's exception reaches the client as a FaultException. On the
                    // service side, ProvideFault and HandleError entries carrying its message are
                    // expected in the log.
                    Assert.ThrowsAny<FaultException>(() => client.Fail());
                    ((ICommunicationObject)client).CloseConnection();
                    // HandleError can be logged after the reply has already gone out, so the test
                    // polls up to 50 times at 100 ms, about five seconds.
                    for (int i = 0; i < 50 && !Logged(log, "ERROR HandleError"); i++)
                        Thread.Sleep(100);
                }
                Assert.True(Logged(log, "ERROR HandleError"));
                Assert.True(Logged(log, "ERROR ProvideFault"));
            }
            finally
            {
                EnvironmentUtils.Logger = null;
            }
        }

        /// <summary>
        /// True when a logged line starts with the given level and method text and contains the
        /// service's message, pump jammed.
        /// </summary>
        private static bool Logged(ListLogger log, string prefix)
        {
            lock (log.Lines) return log.Lines.Any(l => l.StartsWith(prefix) && l.Contains("pump jammed"));
        }
    }
}
