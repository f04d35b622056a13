// A stand-in for the Cloud storage server that CloudService talks to, which can't be had here.
// Hosts the WCF API (BasicHttpBinding) and the HTTP listener for the upload, stream and image URLs.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text;
using System.Threading;

namespace CloudApi
{
    public class CloudServer : IDisposable
    {
        private readonly ApiService service;
        private ServiceHost host;
        private HttpListener listener;
        private Thread thread;

        public string ServiceUrl { get; private set; }
        public string HttpPrefix { get; private set; }

        /// <param name="serviceUrl">The WCF address, e.g. http://127.0.0.1:8735/Api.svc.</param>
        /// <param name="httpPrefix">The HTTP listener prefix on another port, e.g. http://127.0.0.1:8736/.</param>
        public CloudServer(string serviceUrl, string httpPrefix)
        {
            ServiceUrl = serviceUrl;
            HttpPrefix = httpPrefix.EndsWith("/") ? httpPrefix : httpPrefix + "/";
            service = new ApiService(ServiceUrl, HttpPrefix);
        }

        /// <summary>Built from the appSettings CloudApiUrl and CloudApiHttpPrefix, with local defaults.</summary>
        public static CloudServer FromAppSettings()
        {
            return new CloudServer(
                ConfigurationManager.AppSettings["CloudApiUrl"] ?? "http://127.0.0.1:8735/Api.svc",
                ConfigurationManager.AppSettings["CloudApiHttpPrefix"] ?? "http://127.0.0.1:8736/");
        }

        public static BasicHttpBinding CreateBinding()
        {
            BasicHttpBinding binding = new BasicHttpBinding()
            {
                MaxReceivedMessageSize = Int32.MaxValue,
                MaxBufferSize = Int32.MaxValue,
                SendTimeout = TimeSpan.FromMinutes(2),
                ReceiveTimeout = TimeSpan.FromMinutes(2)
            };
            binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            return binding;
        }

        public void Open()
        {
            host = new ServiceHost(service);
            ServiceBehaviorAttribute behavior = host.Description.Behaviors.Find<ServiceBehaviorAttribute>();
            if (behavior == null)
            {
                behavior = new ServiceBehaviorAttribute();
                host.Description.Behaviors.Add(behavior);
            }
            behavior.InstanceContextMode = InstanceContextMode.Single;
            behavior.ConcurrencyMode = ConcurrencyMode.Multiple;
            host.AddServiceEndpoint(typeof(IServerApi), CreateBinding(), ServiceUrl);
            host.Open();

            listener = new HttpListener();
            listener.Prefixes.Add(HttpPrefix);
            listener.Start();
            thread = new Thread(Listen) { IsBackground = true, Name = "CloudApi HTTP" };
            thread.Start();
        }

        public void Close()
        {
            if (listener != null)
            {
                try { listener.Close(); } catch (Exception) { }
                listener = null;
            }
            if (host != null)
            {
                try { host.Close(); } catch (Exception) { host.Abort(); }
                host = null;
            }
        }

        public void Dispose() { Close(); }

        private void Listen()
        {
            HttpListener l = listener;
            while (l != null && l.IsListening)
            {
                HttpListenerContext context;
                try { context = l.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        /// <summary>The query parameters, taken from the raw URL and unescaped ('+' stays '+').</summary>
        private static Dictionary<string, string> Query(HttpListenerRequest request)
        {
            Dictionary<string, string> query = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string raw = request.RawUrl;
            int q = raw.IndexOf('?');
            if (q < 0) return query;
            foreach (string part in raw.Substring(q + 1).Split('&'))
            {
                if (part.Length == 0) continue;
                int eq = part.IndexOf('=');
                string key = Uri.UnescapeDataString(eq < 0 ? part : part.Substring(0, eq));
                query[key] = eq < 0 ? "" : Uri.UnescapeDataString(part.Substring(eq + 1));
            }
            return query;
        }

        private static string Json(string name, string value)
        {
            StringBuilder sb = new StringBuilder("{\"").Append(name).Append("\":\"");
            foreach (char c in value ?? "")
            {
                if (c == '"' || c == '\\') sb.Append('\\').Append(c);
                else if (c < ' ') sb.AppendFormat("\\u{0:x4}", (int)c);
                else sb.Append(c);
            }
            return sb.Append("\"}").ToString();
        }

        private static void Answer(HttpListenerResponse response, int status, string contentType, byte[] body)
        {
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        private void Handle(HttpListenerContext context)
        {
            try
            {
                HttpListenerRequest request = context.Request;
                Dictionary<string, string> query = Query(request);
                string kind = request.Url.AbsolutePath.TrimEnd('/');
                kind = kind.Substring(kind.LastIndexOf('/') + 1).ToLowerInvariant();
                if (request.HttpMethod == "GET")
                {
                    byte[] data = service.Read(Get(query, "token"), kind, Get(query, "id"), Get(query, "name"));
                    if (data == null)
                    {
                        Answer(context.Response, 404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
                    }
                    else
                    {
                        Answer(context.Response, 200, "application/octet-stream", data);
                    }
                    return;
                }
                byte[] body;
                using (MemoryStream memory = new MemoryStream())
                {
                    request.InputStream.CopyTo(memory);
                    body = memory.ToArray();
                }
                long offset;
                long.TryParse(Get(query, "offset"), out offset);
                string error = null, id = null;
                try
                {
                    id = service.Write(Get(query, "token"), kind, query, offset, body);
                }
                catch (Exception e)
                {
                    error = e.Message;
                }
                string json = error != null ? Json("Error", error) : Json("Id", id);
                Answer(context.Response, 200, "application/json", Encoding.UTF8.GetBytes(json));
            }
            catch (Exception)
            {
                try { context.Response.Abort(); } catch (Exception) { }
            }
        }

        internal static string Get(Dictionary<string, string> query, string key)
        {
            string value;
            return query.TryGetValue(key, out value) ? value : null;
        }
    }
}
