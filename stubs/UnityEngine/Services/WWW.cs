// Stand-in for UnityEngine.WWW: a real HTTP GET started at construction; usable as a coroutine yield.
// The environment variable UNITY_WWW_HOST (e.g. "http://127.0.0.1:8080") replaces the scheme, host and port of every URL;
// without it requests go to this machine (DEFAULT_HOST), never to the host the code names.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        const string DEFAULT_HOST = "http://127.0.0.1:8080";
        static readonly HttpClient s_client = new HttpClient();

        readonly Task<byte[]> m_request;
        string m_error;

        public string url { get; }

        public WWW(string url)
        {
            this.url = url;
            string host = Environment.GetEnvironmentVariable("UNITY_WWW_HOST");
            if (string.IsNullOrEmpty(host))
            {
                host = DEFAULT_HOST;
            }
            m_request = Fetch(host.TrimEnd('/') + new Uri(url).PathAndQuery);
        }

        async Task<byte[]> Fetch(string address)
        {
            try
            {
                using (HttpResponseMessage response = await s_client.GetAsync(address).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                    return await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                m_error = e.Message;
                return new byte[0];
            }
        }

        public bool isDone
        {
            get { return m_request.IsCompleted; }
        }

        public override bool keepWaiting
        {
            get { return !isDone; }
        }

        // Null while the request runs and after success.
        public string error
        {
            get { return isDone ? m_error : null; }
        }

        public byte[] bytes
        {
            get { return isDone ? m_request.Result : new byte[0]; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(bytes); }
        }

        public void Dispose()
        {
        }
    }
}
