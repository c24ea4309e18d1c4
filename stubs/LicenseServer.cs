// Stand-in for the licence server, which cannot be had here. It listens on the loopback address
// and port given on its command line (mono LicenseServer.exe 127.0.0.1 8731) and answers every
// Activate call with a SOAP fault: it always refuses the activation.
using System;
using System.IO;
using System.Net;
using System.Text;

internal static class LicenseServer
{
    private const string Fault = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
        + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>"
        + "<faultcode>soap:Server</faultcode><faultstring>Activation refused: this licence server stand-in accepts no licence.</faultstring><detail />"
        + "</soap:Fault></soap:Body></soap:Envelope>";

    private static void Main(string[] args)
    {
        if (args.Length != 2 || !IPAddress.IsLoopback(IPAddress.Parse(args[0])))
        {
            Console.Error.WriteLine("usage: LicenseServer.exe <loopback address> <port>");
            Environment.Exit(2);
        }
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://" + args[0] + ":" + args[1] + "/");
        listener.Start();
        Console.WriteLine("Licence server stand-in on {0}:{1}, refusing every activation", args[0], args[1]);
        byte[] body = Encoding.UTF8.GetBytes(Fault);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            context.Request.InputStream.CopyTo(Stream.Null);
            context.Response.StatusCode = 500;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
