// Stand-in for the game's servers: the transports. HTTP /msg (base64 query in form field b, framed
// protobuf reply) and /login (JSON), and the gateway, chat and match TCP servers with
// UnityNetwork.MessageParse's frame. What each request answers is in the Handlers partial files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using message;
using UnityNetwork;

namespace GameServer
{
    public partial class Server
    {
        public int HttpPort { get; private set; }
        public int GatewayPort { get { return Port(m_gateway); } }
        public int ChatPort { get { return Port(m_chat); } }
        public int MatchPort { get { return Port(m_match); } }

        private HttpListener m_http;
        private TcpListener m_gateway, m_chat, m_match;
        internal readonly object Lock = new object();
        private volatile bool m_running;

        private delegate object HttpHandler(Session session, Dictionary<string, string> args);
        private readonly Dictionary<int, HttpHandler> m_httpHandlers = new Dictionary<int, HttpHandler>();

        private static int Port(TcpListener l) { return ((IPEndPoint)l.LocalEndpoint).Port; }

        /// <summary>Starts all servers; httpPort 0 takes a free port.</summary>
        public void Start(int httpPort)
        {
            m_running = true;
            RegisterHandlers();
            m_gateway = Listen(c => new Connection(this, c, Link.Gateway));
            m_chat = Listen(c => new Connection(this, c, Link.Chat));
            m_match = Listen(c => new Connection(this, c, Link.Match));
            if (httpPort == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                httpPort = Port(probe);
                probe.Stop();
            }
            HttpPort = httpPort;
            m_http = new HttpListener();
            m_http.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
            m_http.Start();
            new Thread(HttpLoop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_running = false;
            m_http.Close();
            m_gateway.Stop();
            m_chat.Stop();
            m_match.Stop();
        }

        private TcpListener Listen(Action<TcpClient> accept)
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            new Thread(() =>
            {
                while (m_running)
                {
                    TcpClient c;
                    try { c = l.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    accept(c);
                }
            }) { IsBackground = true }.Start();
            return l;
        }

        private void HttpLoop()
        {
            while (m_running)
            {
                HttpListenerContext ctx;
                try { ctx = m_http.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        private void Serve(HttpListenerContext ctx)
        {
            byte[] reply;
            try
            {
                string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                Dictionary<string, string> form = ParseQuery(body, true);
                lock (Lock)
                {
                    reply = ctx.Request.Url.AbsolutePath == "/login" ? Encoding.UTF8.GetBytes(Login2(form)) : Msg(ctx, form);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("request failed: " + e);
                reply = Frame((int)MsgType.ErrorMsg, new RetErrorMsg { RetCode = 1 });
            }
            ctx.Response.ContentLength64 = reply.Length;
            ctx.Response.OutputStream.Write(reply, 0, reply.Length);
            ctx.Response.Close();
        }

        /// <summary>/msg: form field b is base64 of "c=no&amp;k=v..."; the reply is one frame.</summary>
        private byte[] Msg(HttpListenerContext ctx, Dictionary<string, string> form)
        {
            string query = Encoding.UTF8.GetString(Convert.FromBase64String(form["b"]));
            Dictionary<string, string> args = ParseQuery(query, false);
            int msgNo = int.Parse(args["c"]);
            Session session = null;
            Cookie cookie = ctx.Request.Cookies["session"];
            if (cookie != null)
            {
                m_sessions.TryGetValue(cookie.Value, out session);
            }
            HttpHandler handler;
            if (msgNo != (int)MsgType.Login && msgNo != (int)MsgType.RefreshSession && session == null)
            {
                return Frame((int)MsgType.ErrorMsg, new RetErrorMsg { RetCode = ErrNotLoggedIn });
            }
            if (!m_httpHandlers.TryGetValue(msgNo, out handler))
            {
                Console.Error.WriteLine("not handled: /msg c=" + msgNo);
                return Frame((int)MsgType.ErrorMsg, new RetErrorMsg { RetCode = ErrNotHandled });
            }
            // A request whose reply type is RetErrorMsg gets code 0 as an ErrorMsg frame when it succeeds
            // (HttpClient hands only ErrorMsg frames to a single-callback request).
            object result = handler(session, args) ?? new RetErrorMsg { RetCode = 0 };
            RetErrorMsg err = result as RetErrorMsg;
            if (err != null && err.RetCode != 0)
            {
                return Frame((int)MsgType.ErrorMsg, err);
            }
            if (msgNo == (int)MsgType.Login || msgNo == (int)MsgType.RefreshSession)
            {
                string key = msgNo == (int)MsgType.Login ? ((RetLoginMsg)result).Key : session.Key;
                ctx.Response.AddHeader("Set-Cookie", "session=" + key + "; Path=/");
            }
            return Frame(err != null ? (int)MsgType.ErrorMsg : msgNo, result);
        }

        private static Dictionary<string, string> ParseQuery(string text, bool urlEncoded)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            foreach (string pair in text.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq <= 0)
                {
                    continue;
                }
                string value = pair.Substring(eq + 1);
                d[pair.Substring(0, eq)] = urlEncoded ? WebUtility.UrlDecode(value) : value;
            }
            return d;
        }

        /// <summary>The client's own frame: 3-byte length, compress flag, 2-byte number, protobuf body.</summary>
        internal static byte[] Frame(int msgNo, object msg)
        {
            return MessageParse.Write(new NetPacketSend(msgNo, msg));
        }
    }
}
