// Stand-in for the KBL licence server: it reads each inquiry of the KBL licence client
// (SYMETEC_KBL_LIB) and always refuses it; no client, password or application code is licensed.
using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace KBLServer
{
    /// <summary>An inquiry as the licence client sends it.</summary>
    [DataContract]
    public class Inquiry
    {
        [DataMember] public string Mode { get; set; }
        [DataMember] public string Target { get; set; }
        [DataMember] public string ClientId { get; set; }
        [DataMember] public string LoginId { get; set; }
        [DataMember] public string Terminal { get; set; }
    }

    /// <summary>The answer: never authorised.</summary>
    [DataContract]
    public class Answer
    {
        [DataMember] public bool Authorized { get; set; }
        [DataMember] public string Message { get; set; }
    }

    public static class Program
    {
        /// <summary>Where it listens unless the first argument names another prefix.</summary>
        public const string DEFAULT_PREFIX = "http://localhost:53280/kbl/";

        public static int Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : DEFAULT_PREFIX;
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("KBL server stand-in listening on " + prefix + " (refuses every inquiry)");
            Console.Out.Flush();
            while (listener.IsListening)
            {
                var context = listener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
            }
            return 0;
        }

        private static void Answer(HttpListenerContext context)
        {
            Inquiry inquiry = null;
            try
            {
                inquiry = (Inquiry)new DataContractJsonSerializer(typeof(Inquiry)).ReadObject(context.Request.InputStream);
            }
            catch (SerializationException)
            {
            }
            var answer = new Answer()
            {
                Authorized = false,
                Message = inquiry == null
                    ? "KBL: the inquiry could not be read."
                    : string.Format("KBL: {0} of {1} ({2}) is not licensed.", inquiry.Mode, inquiry.ClientId ?? inquiry.LoginId, inquiry.Target),
            };
            Console.WriteLine("{0} {1}: refused", context.Request.HttpMethod, context.Request.Url.AbsolutePath);
            Console.Out.Flush();
            context.Response.ContentType = "application/json";
            using (var ms = new MemoryStream())
            {
                new DataContractJsonSerializer(typeof(Answer)).WriteObject(ms, answer);
                context.Response.ContentLength64 = ms.Length;
                ms.WriteTo(context.Response.OutputStream);
            }
            context.Response.OutputStream.Close();
        }
    }
}
