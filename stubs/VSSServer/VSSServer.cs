// Stand-in for the sales server, which can't be had here. It answers the web service's two SOAP
// operations with one plain rule and knows no real commands.
#region

using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

using evteTia;

#endregion

namespace VSSServer
{
    /// <summary>
    /// Listens on a URL prefix and answers Execute and ExecuteBatch: a request without a command
    /// name gets code 1, any other gets code 0 and its command name and params joined by '|'.
    /// </summary>
    public class VSSServer
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNamespace = "http://sales.example/webservices/wssalessrvr/";

        private readonly HttpListener _listener = new HttpListener();

        public VSSServer(string prefix)
        {
            this._listener.Prefixes.Add(prefix);
        }

        public static void Main(string[] args)
        {
            new VSSServer(args[0]).Start();
            Console.WriteLine("Listening on {0}", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            this._listener.Start();
            new Thread(this.Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            this._listener.Close();
        }

        private void Serve()
        {
            while (this._listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = this._listener.GetContext();
                }
                catch (Exception)
                {
                    // Stop closes the listener, which ends a waiting GetContext.
                    return;
                }
                using (context.Response)
                {
                    this.Answer(context.Request, context.Response);
                }
            }
        }

        /// <summary>
        /// The body's first element names the operation; its VssRequest holds one request, or a
        /// list of them for ExecuteBatch.
        /// </summary>
        private void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            var reader = XmlReader.Create(request.InputStream);
            reader.ReadToFollowing("Body", SoapNamespace);
            reader.ReadStartElement();
            reader.MoveToContent();
            var operation = reader.LocalName;
            reader.ReadToDescendant("VssRequest", ServiceNamespace);

            var requestRoot = new XmlRootAttribute("VssRequest") { Namespace = ServiceNamespace };
            object reply;
            if (operation == "ExecuteBatch")
            {
                var vssRequests = (VSSRequest[])new XmlSerializer(typeof(VSSRequest[]), requestRoot).Deserialize(reader);
                reply = vssRequests.Select(Reply).ToArray();
            }
            else
            {
                reply = Reply((VSSRequest)new XmlSerializer(typeof(VSSRequest), requestRoot).Deserialize(reader));
            }

            response.ContentType = "text/xml; charset=utf-8";
            using (var writer = XmlWriter.Create(response.OutputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("s", "Envelope", SoapNamespace);
                writer.WriteStartElement("s", "Body", SoapNamespace);
                writer.WriteStartElement(operation + "Response", ServiceNamespace);
                var resultRoot = new XmlRootAttribute(operation + "Result") { Namespace = ServiceNamespace };
                new XmlSerializer(reply.GetType(), resultRoot).Serialize(writer, reply);
                writer.WriteEndDocument();
            }
        }

        private static VSSResponse Reply(VSSRequest request)
        {
            if (string.IsNullOrEmpty(request.cmdname))
            {
                return new VSSResponse { returncode = "1", returndata = "The command name is missing" };
            }
            var text = string.Join("|", request.cmdname, request.param1, request.param2, request.param3,
                                   request.param4, request.param5, request.param6);
            var response = new VSSResponse { returncode = "0" };
            if (request.returnbinary == "Y")
            {
                response.returndatabinary = Encoding.Unicode.GetBytes(text);
            }
            else
            {
                response.returndata = text;
            }
            return response;
        }
    }
}
