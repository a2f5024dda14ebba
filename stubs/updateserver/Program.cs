// Local stand-in for the maker's update web service (TALNENIX.Management.CodeGenius.UpdateService), which this
// machine has in place of the real server. It answers the SOAP request IsNewVersionAvailable(version): true when the
// version it was started with is newer than the asked one. Other requests (such as the update download) get 404.
// Usage: updateserver <port> <version>   (listens on http://127.0.0.1:<port>/)
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

static class Program
{
    const string Response = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
        + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
        + "<IsNewVersionAvailableResponse xmlns=\"http://tempuri.org/\"><IsNewVersionAvailableResult>{0}</IsNewVersionAvailableResult></IsNewVersionAvailableResponse>"
        + "</soap:Body></soap:Envelope>";

    static void Main(string[] args)
    {
        Version offered = ParseVersion(args[1]);
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
        listener.Start();
        Console.WriteLine("Update service stand-in offering version {0} on port {1}", offered, args[0]);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            XElement version = context.Request.HttpMethod == "POST"
                ? XDocument.Load(context.Request.InputStream).Descendants(XName.Get("version", "http://tempuri.org/")).FirstOrDefault()
                : null;
            if (version == null)
                context.Response.StatusCode = 404;
            else
            {
                byte[] answer = Encoding.UTF8.GetBytes(string.Format(Response, offered > ParseVersion(version.Value) ? "true" : "false"));
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(answer, 0, answer.Length);
            }
            context.Response.Close();
        }
    }

    // A product version may carry build metadata ("1.2.0+abc123") that is no part of the comparison
    static Version ParseVersion(string text)
    {
        return new Version(text.Split('+', '-')[0]);
    }
}
