using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Web;
using System.Web.Hosting;
using Ellatro.Common35;
using Ellatro.Common35.WCF;

[ServiceContract]
public interface IHello { [OperationContract] string Hello(string name); }
public class HelloService : IHello { public string Hello(string name) { return "hello " + name; } }
public class Part { public string Name { get; set; } public int Qty { get; set; } }

/// <summary>An ASP.NET request whose response body goes to a stream.</summary>
class FileRequest : SimpleWorkerRequest
{
    readonly Stream file;
    public FileRequest(Stream file) : base("parts.csv", "", TextWriter.Null) { this.file = file; }
    public override void SendResponseFromMemory(byte[] data, int length) { file.Write(data, 0, length); }
}

static class Program
{
    static void Main()
    {
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory; // parts.rdlc and parts.csv go next to the exe
        // DynamicReport: add a data set and a one-column table to an RDLC file.
        File.WriteAllText("parts.rdlc", "<Report xmlns=\"http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition\"><Body><Height>2cm</Height></Body><Width>16cm</Width></Report>");
        var report = new DynamicReport("parts.rdlc");
        report.AddDataSet("Parts", "src", "Parts");
        report.AddDataSetColumn("Parts", "Name", "System.String");
        report.AddTable("tbl", "Parts", 0);
        report.AddTableColumn("tbl", "4");
        report.AddTableHeaderCell("tbl", "hName", "Name");
        report.AddDetailsCell("tbl", "dName", "=Fields!Name.Value");
        Console.WriteLine("parts.rdlc: column dName " + report.IsDetailColExist("tbl", "dName"));

        // ExportFile writes to the current ASP.NET response; here that response is parts.csv,
        // in an application rooted at "/" in the current directory (the keys ApplicationHost sets).
        AppDomain.CurrentDomain.SetData(".appVPath", "/");
        AppDomain.CurrentDomain.SetData(".appPath", Environment.CurrentDirectory);
        using (var csv = File.Create("parts.csv"))
        {
            HttpContext.Current = new HttpContext(new FileRequest(csv));
            ExportFile.Export<Part>(new[] { new Part { Name = "bolt", Qty = 3 }, new Part { Name = "nut", Qty = 10 } },
                "parts", new[] { "Name", "Qty" }, new[] { "Name", "Qty" }, FileFormat.CSV);
            HttpContext.Current.Response.Flush();
        }
        Console.WriteLine("parts.csv:\n" + File.ReadAllText("parts.csv"));

        // ServiceHostWrapper: host IHello on a free loopback port and call it once.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var address = new Uri("http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/hello");
        probe.Stop();
        using (var host = new ServiceHostWrapper { ServiceType = typeof(HelloService), BaseAddresses = new[] { address } })
        using (var factory = new ChannelFactory<IHello>(new BasicHttpBinding(), new EndpointAddress(address)))
        {
            host.TryOpen();
            IHello client = factory.CreateChannel();
            Console.WriteLine(address + ": " + client.Hello("world"));
            ((ICommunicationObject)client).CloseConnection();
        }
    }
}
