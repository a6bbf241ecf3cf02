/*
 * Sends a byte array as a file download on the current ASP.NET response and ends the request;
 * HttpContext.Current must be set.
 */
using System.Text;
using System.Web;

namespace Ellatro.Common35
{
    public static class ExportUtils
    {
        private static HttpResponse Response
        {
            get { return HttpContext.Current.Response; }
        }

        public static void ExportFile(string fileName, byte[] fileContent)
        {
            var encoding = Encoding.UTF8;
            var response = Response;
            response.Clear();
            response.ClearHeaders();
            response.Buffer = true;
            response.ContentType = "application/octet-stream";
            response.ContentEncoding = encoding;
            // Spaces that UrlEncode turns into "+" are rewritten as "%20", so "my report.pdf" goes
            // out as "my%20report.pdf".
            var headerValue = "attachment;filename=" + HttpUtility.UrlEncode(fileName, encoding).Replace("+", "%20");
            response.AppendHeader("Content-Disposition", headerValue);
            response.AddHeader("Content-Length", fileContent.Length.ToString());
            response.OutputStream.Write(fileContent, 0, fileContent.Length);
            response.Flush();
            // Response.End aborts the thread to stop the request, so code after ExportFile does
            // not run in this request.
            response.End();
        }
    }
}
