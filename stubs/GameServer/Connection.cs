// Stand-in for the game's servers: one TCP link (gateway, chat or match). Cuts the client's frames
// (3-byte length, compress flag, 2-byte number, body), decodes them with the client's MessageParse and
// hands each message to the server's handler for that link.
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityNetwork;

namespace GameServer
{
    public enum Link
    {
        Gateway,
        Chat,
        Match
    }

    public class Connection
    {
        public readonly Link Link;
        public Session Session;
        public readonly MessageParse Parse = new MessageParse();
        private readonly TcpClient m_client;
        private readonly NetworkStream m_stream;
        private readonly object m_sendLock = new object();

        public Connection(Server server, TcpClient client, Link link)
        {
            Link = link;
            m_client = client;
            m_stream = client.GetStream();
            server.Register(this);
            new Thread(() => ReadLoop(server)) { IsBackground = true }.Start();
        }

        public void Send(int msgNo, object msg)
        {
            byte[] frame = Server.Frame(msgNo, msg);
            lock (m_sendLock)
            {
                try { m_stream.Write(frame, 0, frame.Length); }
                catch (Exception) { }
            }
        }

        public void Close()
        {
            m_client.Close();
        }

        private void ReadLoop(Server server)
        {
            byte[] header = new byte[6];
            try
            {
                while (ReadFull(header))
                {
                    int len = header[0] | header[1] << 8 | header[2] << 16;
                    int msgNo = (ushort)(header[4] | header[5] << 8);
                    byte[] body = new byte[Math.Max(len - 2, 0)];
                    if (!ReadFull(body))
                    {
                        break;
                    }
                    NetPacketRecv packet = Parse.Read(msgNo, body, header[3] != 0);
                    if (packet == null)
                    {
                        Console.Error.WriteLine(Link + ": not handled: " + msgNo);
                        continue;
                    }
                    lock (server.Lock)
                    {
                        packet.exce();
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            lock (server.Lock)
            {
                server.Closed(this);
            }
            m_client.Close();
        }

        private bool ReadFull(byte[] buffer)
        {
            int got = 0;
            while (got < buffer.Length)
            {
                int n = m_stream.Read(buffer, got, buffer.Length - got);
                if (n <= 0)
                {
                    return false;
                }
                got += n;
            }
            return true;
        }
    }
}
