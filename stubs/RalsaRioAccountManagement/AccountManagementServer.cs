// Stand-in for RalsaRio's AccountManagement SOAP server: answers accountInquiry (RPC/encoded SOAP 1.1)
// from accounts.csv beside it; any other request gets a SOAP fault.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace RalsaRio.AccountManagement
{
    public class AccountManagementServer : IDisposable
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        static readonly XNamespace Evvorio = "http://www.evvorio.com";
        static readonly XNamespace Contract = "http://cardservices.example:9323/CardManagementV3/services/AccountManagement";

        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, decimal> balances = new Dictionary<string, decimal>();

        public AccountManagementServer(string url)
        {
            foreach (string line in File.ReadLines(Path.Combine(AppContext.BaseDirectory, "accounts.csv")).Skip(1))
            {
                string[] fields = line.Split(',');
                balances[fields[0] + "," + fields[1]] = decimal.Parse(fields[2], CultureInfo.InvariantCulture);
            }
            listener.Prefixes.Add(url);
        }

        public static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: RalsaRioAccountManagement http://127.0.0.1:PORT/");
                Environment.Exit(1);
            }

            new AccountManagementServer(args[0]).Start();
            Console.WriteLine("RalsaRio AccountManagement stand-in listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    return;
                }

                XElement body;
                try
                {
                    body = Answer(XDocument.Load(context.Request.InputStream));
                    context.Response.StatusCode = 200;
                }
                catch (Exception ex) when (ex is XmlException || ex is InvalidOperationException)
                {
                    body = Fault(ex.Message);
                    context.Response.StatusCode = 500;
                }

                var envelope = new XElement(Soap + "Envelope",
                    new XAttribute(XNamespace.Xmlns + "soapenv", Soap),
                    new XAttribute(XNamespace.Xmlns + "xsi", Xsi),
                    new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"),
                    new XAttribute(XNamespace.Xmlns + "ns2", Evvorio),
                    new XElement(Soap + "Body", body));
                byte[] bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        XElement Answer(XDocument request)
        {
            XElement operation = request.Root?.Element(Soap + "Body")?.Elements().FirstOrDefault();
            if (operation == null || operation.Name != Contract + "accountInquiry")
            {
                throw new InvalidOperationException("Unknown operation " + operation?.Name);
            }

            string puid = (string)operation.Element("puid") ?? "";
            string applicationId = (string)operation.Element("application_id") ?? "";
            decimal balance;
            var result = new XElement("accountInquiryReturn", new XAttribute(Xsi + "type", "ns2:AccountInquiryResult"));

            if (puid.Length == 0)
            {
                result.Add(Response(33031, "puid is required"));
            }
            else if (applicationId.Length == 0)
            {
                result.Add(Response(36010, "application_id is required"));
            }
            else if (!balances.TryGetValue(puid + "," + applicationId, out balance))
            {
                result.Add(Response(33032, "Account " + puid + " not found for application " + applicationId));
            }
            else
            {
                result.Add(Response(0, "Success"),
                    new XElement("balance", new XAttribute(Xsi + "type", "ns2:Balance"),
                        new XElement("balance_available", new XAttribute(Xsi + "type", "xsd:decimal"), balance)));
            }

            return new XElement(Contract + "accountInquiryResponse",
                new XAttribute(Soap + "encodingStyle", "http://schemas.xmlsoap.org/soap/encoding/"), result);
        }

        static XElement Response(int code, string message)
        {
            return new XElement("response", new XAttribute(Xsi + "type", "ns2:Response"),
                new XElement("code", new XAttribute(Xsi + "type", "xsd:int"), code),
                new XElement("message", new XAttribute(Xsi + "type", "xsd:string"), message));
        }

        static XElement Fault(string message)
        {
            return new XElement(Soap + "Fault",
                new XElement("faultcode", "soapenv:Client"),
                new XElement("faultstring", message));
        }
    }
}
