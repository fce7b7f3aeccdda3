// Stand-in for UnityEngine.WWW and WWWForm: real HTTP with System.Net.Http (GET, or POST of a form
// or bytes, with request headers such as Cookie); responseHeaders have upper-cased keys as in the
// engine (several values of one header joined with ", "); file:// URLs read the file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        private static readonly HttpClient s_Http = new HttpClient(new HttpClientHandler { UseCookies = false });

        private readonly Task m_Task;
        private byte[] m_Bytes;
        private string m_Error;
        private Dictionary<string, string> m_Headers = new Dictionary<string, string>();

        public WWW(string url) : this(url, (byte[])null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            m_Task = url.StartsWith("file://") ? Task.Run(() => ReadFile(url.Substring(7))) : Fetch(postData, headers);
        }

        public string url { get; private set; }
        public bool isDone { get { return m_Task.IsCompleted; } }
        public string error { get { return isDone ? m_Error : null; } }
        public byte[] bytes { get { return isDone ? m_Bytes : null; } }
        public string text { get { return bytes == null ? "" : new StreamReader(new MemoryStream(m_Bytes), Encoding.UTF8).ReadToEnd(); } }
        public Dictionary<string, string> responseHeaders { get { return isDone ? m_Headers : new Dictionary<string, string>(); } }
        public Texture2D texture
        {
            get
            {
                if (bytes == null)
                    return null;
                Texture2D t = new Texture2D(2, 2);
                t.LoadImage(m_Bytes);
                return t;
            }
        }

        /// <summary>
        /// This stub does nothing here, so an unfinished request keeps running. Unity's Dispose
        /// aborts an ongoing download.
        /// </summary>
        public void Dispose() { }

        private void ReadFile(string path)
        {
            try
            {
                m_Bytes = File.ReadAllBytes(path);
            }
            catch (Exception e)
            {
                m_Error = e.Message;
            }
        }

        private async Task Fetch(byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                HttpRequestMessage req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
                if (postData != null)
                {
                    req.Content = new ByteArrayContent(postData);
                    req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                }
                if (headers != null)
                    foreach (KeyValuePair<string, string> h in headers)
                        if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
                        {
                            req.Content.Headers.Remove(h.Key);
                            req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                using (HttpResponseMessage res = await s_Http.SendAsync(req).ConfigureAwait(false))
                {
                    Dictionary<string, string> hs = new Dictionary<string, string>();
                    hs["STATUS"] = "HTTP/" + res.Version + " " + (int)res.StatusCode + " " + res.ReasonPhrase;
                    foreach (KeyValuePair<string, IEnumerable<string>> h in res.Headers.Concat(res.Content.Headers))
                        hs[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
                    m_Bytes = await res.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    m_Headers = hs;
                    if (!res.IsSuccessStatusCode)
                        m_Error = (int)res.StatusCode + " " + res.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                m_Error = e.InnerException != null ? e.InnerException.Message : e.Message;
            }
        }
    }

    public class WWWForm
    {
        private readonly StringBuilder m_Data = new StringBuilder();

        public void AddField(string fieldName, string value)
        {
            if (m_Data.Length > 0)
                m_Data.Append('&');
            m_Data.Append(Uri.EscapeDataString(fieldName)).Append('=').Append(Uri.EscapeDataString(value ?? ""));
        }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

        public byte[] data { get { return Encoding.UTF8.GetBytes(m_Data.ToString()); } }
        public Dictionary<string, string> headers
        {
            get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }
        }
    }
}
