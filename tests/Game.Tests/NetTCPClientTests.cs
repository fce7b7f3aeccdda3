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
    public void PeerFramesReachTheOwnersHandlerWhenPumped()
    {
        TcpListener peer = new TcpListener(IPAddress.Loopback, 0);
        peer.Start();
        IPEndPoint at = (IPEndPoint)peer.LocalEndpoint;
        NetTCPClient client = new NetTCPClient(TCPNetType.ChatNet);
        Owner owner = new Owner();
        client.RegHandler<m_chat_login_tos>((int)MsgType.ChatLogin, owner.OnLogin);
        client.Connect(at.Address.ToString(), at.Port, new TcpNetBase.ConnectedCB(owner.OnConnected));
        var small = new m_chat_login_tos { Name = "ann", Key = "k" };
        var big = new m_chat_login_tos { Name = "bob", Key = new string('k', 3000) };
        byte[] plain = MessageParse.Write(new NetPacketSend((int)MsgType.ChatLogin, small));
        byte[] packed = MessageParse.Write(new NetPacketSend((int)MsgType.ChatLogin, big));
        using (TcpClient server = peer.AcceptTcpClient())
        {
            Pump(client, () => owner.Connected != null);
            Assert.True(owner.Connected);
            server.GetStream().Write(plain);
            server.GetStream().Write(packed);
            Pump(client, () => owner.Got.Count == 2);
        }
        client.Close();
        peer.Stop();

        Assert.Equal(new byte[] { 0, 1 }, new[] { plain[3], packed[3] });
        Assert.Equal(2, owner.Got.Count);
        Assert.Equal("ann", owner.Got[0].Name);
        Assert.Equal(big.Key, owner.Got[1].Key);
        Assert.Equal(Thread.CurrentThread.ManagedThreadId, owner.HandlerThread);
    }
}
