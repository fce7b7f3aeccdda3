/*
 * Connects a NetTCPClient to a loopback TcpListener and writes one MessageParse frame from the
 * accepted socket. Pump then drains the client's receive pool on the test thread until the
 * registered handler has run. The test checks the message arrived once, intact, and that its
 * handler ran on the thread that called exce.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GNetwork;
using message;
using UnityNetwork;
using Xunit;

public class NetTCPClientTests
{
    private class Owner
    {
        public bool? Connected;
        public List<m_chat_login_tos> Got = new List<m_chat_login_tos>();
        public int HandlerThread;
        public void OnConnected(bool ok) { Connected = ok; }
        public void OnLogin(m_chat_login_tos msg) { Got.Add(msg); HandlerThread = Thread.CurrentThread.ManagedThreadId; }
    }

    // What the owners' Update does each frame.
    private static void Pump(NetTCPClient client, Func<bool> done)
    {
        // The 5 s limit makes a lost frame fail the asserts instead of hanging the test.
        DateTime end = DateTime.Now.AddSeconds(5);
        while (!done() && DateTime.Now < end)
        {
            NetPacketRecv packet;
            while ((packet = client.NetPool.GetRecvPacket()) != null)
            {
                packet.exce();
            }
            Thread.Sleep(10);
        }
    }

    [Fact]
    public void APeersFrameReachesTheOwnersHandlerWhenPumped()
    {
        // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
        TcpListener peer = new TcpListener(IPAddress.Loopback, 0);
        peer.Start();
        IPEndPoint at = (IPEndPoint)peer.LocalEndpoint;
        NetTCPClient client = new NetTCPClient(TCPNetType.ChatNet);
        Owner owner = new Owner();
        client.RegHandler<m_chat_login_tos>((int)MsgType.ChatLogin, owner.OnLogin);
        client.Connect(at.Address.ToString(), at.Port, new TcpNetBase.ConnectedCB(owner.OnConnected));
        byte[] frame = MessageParse.Write(new NetPacketSend((int)MsgType.ChatLogin, new m_chat_login_tos { Name = "ann", Key = "k" }));
        // The accepted socket is disposed at the end of the using block, before the client is
        // closed.
        using (TcpClient server = peer.AcceptTcpClient())
        {
            // Drains the pool while it waits, until the connect callback has reported either way.
            Pump(client, () => owner.Connected != null);
            Assert.True(owner.Connected);
            server.GetStream().Write(frame);
            Pump(client, () => owner.Got.Count == 1);
        }
        client.Close();
        peer.Stop();

        Assert.Single(owner.Got);
        Assert.Equal("ann", owner.Got[0].Name);
        // Pump calls exce on this thread, so the handler is expected to run here rather than on
        // the thread that read the socket.
        Assert.Equal(Thread.CurrentThread.ManagedThreadId, owner.HandlerThread);
    }
}
