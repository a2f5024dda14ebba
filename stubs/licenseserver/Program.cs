// Local stand-in for the maker's licence server, which this machine has in place of the real one. It refuses every
// request (403 Forbidden), so a licence key sent by LicenseManager.ConfirmLicense is never confirmed.
// Usage: licenseserver <port>   (listens on http://127.0.0.1:<port>/)
using System;
using System.Net;

static class Program
{
    static void Main(string[] args)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
        listener.Start();
        Console.WriteLine("Licence server stand-in refusing every key on port {0}", args[0]);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            context.Response.StatusCode = 403;
            context.Response.Close();
        }
    }
}
