using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Threading;
using UnityNetwork;

namespace GNetwork
{
    /// <summary>
    /// A TCP handler takes the decoded message of the number it is registered for.
    /// </summary>
    public class MessageCallbackMappings
    {
        public delegate void MessageHandler<T>(T msg);
    }

    /// <summary>
    /// TCP link to one server (gateway, chat or match). Connecting, sending and receiving run on
    /// background threads, so no call blocks the frame. Received frames and the connect result wait
    /// in NetPool until the owner's per-frame Update takes them: frames are decoded and handlers
    /// and the connect callback run there, on the main thread, where the handlers are registered.
    /// </summary>
    public class NetTCPClient
    {
        public readonly NetPool NetPool;
        private readonly TCPNetType m_netType;
        private readonly object m_lock = new object();
        private volatile Link m_link;

        private class Link
        {
            public readonly TcpClient client = new TcpClient();
            public readonly BlockingCollection<byte[]> sendQueue = new BlockingCollection<byte[]>();
            public volatile bool connected;
        }

        public NetTCPClient(TCPNetType netType)
        {
            m_netType = netType;
            NetPool = new NetPool(this);
        }

        public bool IsConnected
        {
            get
            {
                Link link = m_link;
                return link != null && link.connected;
            }
        }

        /// <summary>
        /// Closes any earlier link and starts connecting; returns at once. connectedCB (a delegate
        /// taking one bool) gets the result from NetPool, during the owner's Update.
        /// </summary>
        public bool Connect(string ip, int port, Delegate connectedCB)
        {
            Close();
            Link link = new Link();
            lock (m_lock)
            {
                m_link = link;
            }
            Thread thread = new Thread(() => Run(link, ip, port, connectedCB));
            thread.IsBackground = true;
            thread.Name = "TCP " + m_netType;
            thread.Start();
            return true;
        }

        /// <summary>
        /// Queues a whole frame; dropped silently while not connected or when null.
        /// </summary>
        public void Send(byte[] buffer)
        {
            Link link = m_link;
            if (buffer == null || link == null || !link.connected)
            {
                return;
            }
            try
            {
                link.sendQueue.Add(buffer);
            }
            catch (InvalidOperationException)
            {
                // closed meanwhile
            }
        }

        /// <summary>
        /// Closes the link and drops what it had queued; the handlers stay registered.
        /// </summary>
        public void Close()
        {
            Link link;
            lock (m_lock)
            {
                link = m_link;
                m_link = null;
                NetPool.RecvQueue.Clear();
            }
            if (link != null)
            {
                Drop(link);
            }
        }

        public void Free()
        {
            Close();
        }

        /// <summary>
        /// Several handlers per number (GameModule and a screen both take 703, 711, 301), each once;
        /// a handler of another message type replaces them.
        /// </summary>
        public void RegHandler<T>(int msgNo, MessageCallbackMappings.MessageHandler<T> handle)
        {
            Delegate all = Delegate.Combine(Delegate.Remove(Handlers<T>(msgNo), handle), handle);
            NetPool.Parse.curMessageData.RegHandle<T>(msgNo, ((MessageCallbackMappings.MessageHandler<T>)all).Invoke);
        }

        /// <summary>
        /// Removes this one handler of the number.
        /// </summary>
        public void UnRegHandler<T>(int msgNo, MessageCallbackMappings.MessageHandler<T> handle)
        {
            MessageCallbackMappings.MessageHandler<T> all = Handlers<T>(msgNo);
            if (all != null)
            {
                UnRegHandler(msgNo);
                all = (MessageCallbackMappings.MessageHandler<T>)Delegate.Remove(all, handle);
                if (all != null)
                {
                    NetPool.Parse.curMessageData.RegHandle<T>(msgNo, all.Invoke);
                }
            }
        }

        private MessageCallbackMappings.MessageHandler<T> Handlers<T>(int msgNo)
        {
            MessageType registered = NetPool.Parse.curMessageData.GetMsg(msgNo);
            return registered == null ? null : registered.callback.Target as MessageCallbackMappings.MessageHandler<T>;
        }

        public void UnRegHandler(int msgNo)
        {
            NetPool.Parse.curMessageData.serverMessages.Remove(msgNo);
        }

        private void Push(Link link, object item)
        {
            lock (m_lock)
            {
                if (link == m_link)
                {
                    NetPool.RecvQueue.Enqueue(item);
                }
            }
        }

        /// <summary>
        /// Connect, then the receive loop: each frame is a 6-byte header (3-byte little-endian
        /// length = body + 2, compress flag, 2-byte message number) and the body.
        /// </summary>
        private void Run(Link link, string ip, int port, Delegate connectedCB)
        {
            NetworkStream stream = null;
            try
            {
                link.client.Connect(ip, port);
                stream = link.client.GetStream();
                link.connected = true;
            }
            catch (Exception)
            {
                // refused, unreachable, or closed meanwhile: connected stays false
            }
            NetPacketRecv result = new NetPacketRecv();
            result.callBack = connectedCB;
            result.obj = link.connected;
            Push(link, result);
            if (!link.connected)
            {
                Drop(link);
                return;
            }
            Thread sender = new Thread(() => SendLoop(link, stream));
            sender.IsBackground = true;
            sender.Name = "TCP send " + m_netType;
            sender.Start();
            try
            {
                byte[] header = new byte[6];
                while (true)
                {
                    stream.ReadExactly(header, 0, 6);
                    int length = header[0] | header[1] << 8 | header[2] << 16;
                    byte[] frame = new byte[length + 4];
                    Buffer.BlockCopy(header, 0, frame, 0, 6);
                    stream.ReadExactly(frame, 6, length - 2);
                    Push(link, frame);
                }
            }
            catch (Exception)
            {
                // closed by either side, or a broken frame
            }
            Drop(link);
        }

        private static void SendLoop(Link link, NetworkStream stream)
        {
            try
            {
                foreach (byte[] data in link.sendQueue.GetConsumingEnumerable())
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            catch (Exception)
            {
                // the link broke; the receive loop sees it too
            }
            Drop(link);
        }

        private static void Drop(Link link)
        {
            link.connected = false;
            link.sendQueue.CompleteAdding();
            link.client.Close();
        }
    }

    /// <summary>
    /// Between a link's threads and the main thread: AddSendPacket frames a message for sending,
    /// GetRecvPacket hands out the next packet to run (null when none waits), skipping frames of
    /// unregistered numbers and frames that fail to decode.
    /// </summary>
    public class NetPool
    {
        private readonly NetTCPClient m_client;
        internal readonly MessageParse Parse = new MessageParse();
        internal readonly ConcurrentQueue<object> RecvQueue = new ConcurrentQueue<object>();

        internal NetPool(NetTCPClient client)
        {
            m_client = client;
        }

        public void AddSendPacket(int msgNo, object obj)
        {
            m_client.Send(MessageParse.Write(new NetPacketSend(msgNo, obj)));
        }

        public NetPacketRecv GetRecvPacket()
        {
            object item;
            while (RecvQueue.TryDequeue(out item))
            {
                NetPacketRecv packet = item as NetPacketRecv;
                if (packet == null)
                {
                    byte[] frame = (byte[])item;
                    int msgNo;
                    byte[] body;
                    NetUtil.ParseHeader(frame, out msgNo, out body);
                    packet = Parse.Read(msgNo, body, frame[3] != 0);
                }
                if (packet != null)
                {
                    return packet;
                }
            }
            return null;
        }
    }
}
