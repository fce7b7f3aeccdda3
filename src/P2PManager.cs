/*
 * Owns the UDP socket for peer-to-peer traffic. Init binds the first free port from Port upward
 * and starts an asynchronous receive loop, whose callback hands each datagram to P2PMessageManager
 * for queueing. Update lets that manager process the queue on the calling thread. Send writes
 * datagrams directly, and StopListen clears the manager and closes the socket.
 */
using UnityEngine;
using System.Net.Sockets;
using System.Net;

public class P2PManager : Singleton<P2PManager> {

	private UdpClient mUdp;
    private int mPort = DefaultPort;

    public static int DefaultPort = 7410;

    public int Port
    {
        get { return mPort; }
        set { mPort = value; }
    }

    /// <summary>
    /// 这里的传入的端口不一定是对上的.
    /// </summary>
    public void Init()
    {
        if (mUdp != null)
        {
            mUdp.Close();
        }

        // Makes up to 1000 attempts, and each failed bind moves mPort up by one. Port therefore
        // ends as the bound port, e.g. 7412 when 7410 and 7411 are taken.
        for (int i = 0; i < 1000; ++i)
        {
            try
            {
                mUdp = new UdpClient(mPort);
                break;
            }
            catch (System.Exception)
            {
                mPort++;
            }
        }
        if (mUdp == null)
        {
            Debuger.LogError("找不到可用端口");
        }

        StartListen();
        Singleton<P2PMessageManager>.Instance.Init();
    }

    public void Update()
    {
        Singleton<P2PMessageManager>.Instance.Update();
    }

    public void StartListen()
    {
        Debuger.Log("StartListen...");
        mUdp.BeginReceive(OnRecv, mUdp);
    }

    public void StopListen()
    {
        if (mUdp == null)
        {
            return;
        }
        Debuger.Log("StopListen...");
        Singleton<P2PMessageManager>.Instance.Clear();
        mUdp.Close();
        mUdp = null;
    }

	private void OnRecv(System.IAsyncResult ar)
	{
        // EndReceive fills this with the sender's address and port.
        System.Net.IPEndPoint iep = new System.Net.IPEndPoint(IPAddress.Any, 0);

        UdpClient udp = ar.AsyncState as UdpClient;
        if (udp != null)
        {
            byte[] buffer = null;
            try
            {
                buffer = udp.EndReceive(ar, ref iep);
            }
            catch (System.ObjectDisposedException)
            {
                // A disposed socket ends the receive loop here without re-arming.
                return;
            }
            catch (System.Exception e)
            {
                Debuger.Log(e.Message);
            }
            if (buffer != null)
            {
                Singleton<P2PMessageManager>.Instance.RecieveMessage(buffer, iep);
            }

            // Re-arms for the next datagram even when this one failed, so a single error does not
            // stop listening.
            try
            {
                udp.BeginReceive(OnRecv, udp);
            }
            catch (System.Exception e)
            {
                Debuger.Log(e.Message);
            }
        }
	}

    public void Send(byte[] buffer, IPEndPoint ep)
    {
        if (mUdp != null)
        {
            try
            {
                mUdp.Send(buffer, buffer.Length, ep);
            }
            catch (System.Exception e)
            {
                // 当连接IP不存在时可能报错，这里转接一下
                Debuger.Log(e.Message);
            }
        }
    }


    private void OnSend(System.IAsyncResult ar)
    {
        mUdp.EndSend(ar);
    }

}
