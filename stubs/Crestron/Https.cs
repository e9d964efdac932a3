// Stand-in for Crestron's SDK (Crestron.SimplSharp.Net.Http and .Https): the requests go out for real through
// .NET's HttpClient. A connection failure throws, as on the processor.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Security;
using System.Text;
using Crestron.SimplSharp.Net.Http;

namespace Crestron.SimplSharp.Net.Http
{
    public class UrlParser
    {
        private readonly string url;

        public UrlParser(string url)
        {
            this.url = url;
        }

        public override string ToString()
        {
            return url;
        }
    }
}

namespace Crestron.SimplSharp.Net.Https
{
    public enum RequestType { Get, Post, Put }

    public class HttpsHeaders
    {
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public void SetHeaderValue(string name, string value)
        {
            Values[name] = value;
        }
    }

    public class HttpsClientRequest
    {
        public RequestType RequestType { get; set; }
        public UrlParser Url { get; set; }
        public string ContentString { get; set; }
        public HttpsHeaders Header { get; } = new HttpsHeaders();
    }

    public class HttpsClientResponse
    {
        public int Code { get; internal set; }
        public string ContentString { get; internal set; }
    }

    public class HttpsClient : IDisposable
    {
        public bool PeerVerification { get; set; } = true;
        public bool HostVerification { get; set; } = true;

        // Each Dispatch makes and releases its own HttpClient, so nothing is held between requests.
        public void Dispose()
        {
        }

        public HttpsClientResponse Dispatch(HttpsClientRequest request)
        {
            using (HttpClientHandler handler = new HttpClientHandler())
            using (HttpClient client = new HttpClient(handler))
            using (HttpRequestMessage message = new HttpRequestMessage(new HttpMethod(request.RequestType.ToString().ToUpperInvariant()), request.Url.ToString()))
            {
                handler.ServerCertificateCustomValidationCallback = (sender, certificate, chain, errors) =>
                    !PeerVerification || (HostVerification ? errors : errors & ~SslPolicyErrors.RemoteCertificateNameMismatch) == SslPolicyErrors.None;
                string contentType = "text/plain";
                foreach (KeyValuePair<string, string> header in request.Header.Values)
                {
                    // HttpClient keeps Content-Type on the content, not among the request's headers.
                    if (header.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                        contentType = header.Value;
                    else
                        message.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
                if (request.ContentString != null)
                {
                    message.Content = new StringContent(request.ContentString, Encoding.UTF8, contentType);
                }
                using (HttpResponseMessage response = client.Send(message))
                using (StreamReader body = new StreamReader(response.Content.ReadAsStream()))
                {
                    return new HttpsClientResponse { Code = (int)response.StatusCode, ContentString = body.ReadToEnd() };
                }
            }
        }
    }
}
