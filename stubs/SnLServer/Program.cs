// Stand-in for the vendor's SnL (usage and licence) web service, for runs and tests on this
// machine. It answers the SOAP call PostSnL on 127.0.0.1 with the available version given on its
// command line, keeps every parcel it receives, and grants no licence (its answers never carry
// one).
//
//   SnLServer.exe PORT [VERSION [URL [MESSAGE]]] [-save FOLDER]
//
// Each parcel is printed and written to FOLDER (default: the current folder) as parcel-N.xml.
// Point the program's BelviRo_com_norreno_SnLService setting at http://127.0.0.1:PORT/SnLService.asmx
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace SnLServer
{
    static class Program
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        const string ServiceNs = "http://norreno.com/";

        // The client writes the two encrypted-block lengths offset by these values.
        const int keyLenAdd = -445327030;
        const int iv_LenAdd = -903283344;

        static string version, url, message;
        static string saveFolder = ".";
        static int parcelCount;

        static int Main(string[] args)
        {
            var positional = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "-save" && i + 1 < args.Length)
                    saveFolder = args[++i];
                else
                    positional.Add(args[i]);
            }
            int port;
            if (positional.Count < 1 || !int.TryParse(positional[0], out port))
            {
                Console.Error.WriteLine("usage: SnLServer PORT [VERSION [URL [MESSAGE]]] [-save FOLDER]");
                return 2;
            }
            if (positional.Count > 1) version = positional[1];
            if (positional.Count > 2) url = positional[2];
            if (positional.Count > 3) message = positional[3];
            Directory.CreateDirectory(saveFolder);

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("SnLServer listening on http://127.0.0.1:{0}/, available version: {1}", port, version ?? "(none)");

            for (;;)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    Serve(ctx);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("SnLServer: " + e.Message);
                    try { Reply(ctx, 500, Fault(e.Message)); } catch { }
                }
            }
        }

        static void Serve(HttpListenerContext ctx)
        {
            if (ctx.Request.HttpMethod != "POST")
            {
                Reply(ctx, 405, Fault("POST expected"));
                return;
            }
            var request = new XmlDocument();
            request.Load(ctx.Request.InputStream);
            var ns = new XmlNamespaceManager(request.NameTable);
            ns.AddNamespace("soap", SoapNs);
            ns.AddNamespace("s", ServiceNs);
            XmlNode call = request.SelectSingleNode("/soap:Envelope/soap:Body/s:PostSnL", ns);
            if (call == null)
            {
                Reply(ctx, 500, Fault("unknown operation"));
                return;
            }
            XmlElement parcel = (XmlElement)call.SelectSingleNode(".//Parcel");

            int n = ++parcelCount;
            string file = Path.Combine(saveFolder, "parcel-" + n + ".xml");
            File.WriteAllText(file, parcel != null ? parcel.OuterXml : call.OuterXml);
            Console.WriteLine("SnLServer: parcel {0} received, saved to {1}", n, file);
            Console.WriteLine(parcel != null ? parcel.OuterXml : call.OuterXml);

            string status = CheckParcel(parcel);
            Console.WriteLine("SnLServer: parcel {0}: {1}", n, status);

            Reply(ctx, 200, Answer(status));
        }

        // Reads the parcel's layout: its version, then the two length words, the encrypted key and
        // IV blocks and the encrypted data that follows them. The content itself is encrypted for
        // the vendor and is not read here.
        static string CheckParcel(XmlElement parcel)
        {
            if (parcel == null)
                return "Error: no Parcel";
            XmlNode ver = parcel.SelectSingleNode("Version");
            XmlNode enc = parcel.SelectSingleNode("EncData");
            if (ver == null || enc == null)
                return "Error: Version or EncData missing";
            byte[] data;
            try
            {
                data = Convert.FromBase64String(enc.InnerText);
            }
            catch (FormatException)
            {
                return "Error: EncData is not base64";
            }
            if (data.Length < 8)
                return "Error: EncData too short";
            int ivLen = BitConverter.ToInt32(data, 0) - iv_LenAdd;
            int keyLen = BitConverter.ToInt32(data, 4) - keyLenAdd;
            int rest = keyLen > 0 && ivLen > 0 && keyLen < data.Length && ivLen < data.Length
                ? data.Length - 8 - keyLen - ivLen : -1;
            if (rest <= 0 || rest % 16 != 0)
                return string.Format("Error: bad layout (key {0}, iv {1}, data {2} bytes)", keyLen, ivLen, rest);
            return string.Format("OK (parcel version {0}, key {1}, iv {2}, data {3} bytes)", ver.InnerText, keyLen, ivLen, rest);
        }

        static string Answer(string status)
        {
            var doc = new XmlDocument();
            XmlElement env = (XmlElement)doc.AppendChild(doc.CreateElement("soap", "Envelope", SoapNs));
            XmlElement body = (XmlElement)env.AppendChild(doc.CreateElement("soap", "Body", SoapNs));
            XmlElement rsp = (XmlElement)body.AppendChild(doc.CreateElement("PostSnLResponse", ServiceNs));
            XmlElement result = (XmlElement)rsp.AppendChild(doc.CreateElement("PostSnLResult", ServiceNs));
            XmlElement snl = (XmlElement)result.AppendChild(doc.CreateElement("SnLResponse"));
            snl.AppendChild(doc.CreateElement("ProcessingStatus")).InnerText = status;
            if (!string.IsNullOrEmpty(version))
            {
                XmlElement v = (XmlElement)snl.AppendChild(doc.CreateElement("Version"));
                v.AppendChild(doc.CreateElement("Value")).InnerText = version;
                v.AppendChild(doc.CreateElement("URL")).InnerText = url ?? string.Empty;
                v.AppendChild(doc.CreateElement("Message")).InnerText = message ?? string.Empty;
            }
            return doc.OuterXml;
        }

        static string Fault(string text)
        {
            var doc = new XmlDocument();
            XmlElement env = (XmlElement)doc.AppendChild(doc.CreateElement("soap", "Envelope", SoapNs));
            XmlElement body = (XmlElement)env.AppendChild(doc.CreateElement("soap", "Body", SoapNs));
            XmlElement fault = (XmlElement)body.AppendChild(doc.CreateElement("soap", "Fault", SoapNs));
            fault.AppendChild(doc.CreateElement("faultcode")).InnerText = "soap:Server";
            fault.AppendChild(doc.CreateElement("faultstring")).InnerText = text;
            return doc.OuterXml;
        }

        static void Reply(HttpListenerContext ctx, int code, string xml)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(xml);
            ctx.Response.StatusCode = code;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }
}
