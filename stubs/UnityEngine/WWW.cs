// Stand-in for the Unity engine: WWW is a real HTTP GET. It goes through the proxy named by the environment
// variable http_proxy (read for each request; none when unset), and the host's frame loop waits for it.
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        readonly Task request;

        public WWW(string url)
        {
            request = Get(url);
            EngineHost.Track(request);
        }

        public string text { get; private set; } = "";
        public string error { get; private set; }
        public bool isDone { get { return request.IsCompleted; } }

        public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }

        async Task Get(string url)
        {
            string proxy = Environment.GetEnvironmentVariable("http_proxy");
            bool useProxy = !string.IsNullOrEmpty(proxy);
            try
            {
                using (var handler = new HttpClientHandler { UseProxy = useProxy, Proxy = useProxy ? new WebProxy(proxy) : null })
                using (var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(30) })
                using (HttpResponseMessage response = await client.GetAsync(url).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    else text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                // Unity reports any failed request through error and leaves text empty.
                error = e.Message;
            }
        }
    }
}
