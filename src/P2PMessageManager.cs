/*
 * Passes datagrams from the socket's receive callback to the main loop. RecieveMessage queues them
 * under a lock, and Update drains the queue, reading each message's first byte as the protocol and
 * handing the stream to P2PWorkUpdate. It also turns P2PWriteStream contents into bytes and sends
 * them to one endpoint or broadcasts them.
 */
using System.Collections.Generic;
using System.Net;
using UnityEngine;

public class P2PMessageManager : Singleton<P2PMessageManager>
{
    /// <summary>
    /// 读取到的消息
    /// </summary>
    private Queue<Message> mMessages = new Queue<Message>();

    private struct Message {
        public byte[] Data;
        public IPEndPoint Ep;
    }

    private class ImportantMessage {
        public byte[] Data;
        public float Time;
        public IPEndPoint Ep;
        public int UniqueId;
    }

    private static readonly float RESEND_TIME = 1.0f; 

    /// <summary>
    /// Keyed by peer endpoint; Clear empties this map together with the received-id sets.
    /// </summary>
    private Dictionary<IPEndPoint, Queue<ImportantMessage>> mImportantMessages
        = new Dictionary<IPEndPoint, Queue<ImportantMessage>>();

    /// <summary>
    /// 收到的重要消息的回复
    /// </summary>
    private Dictionary<IPEndPoint, HashSet<int>> mRecievedImportantMessages 
        = new Dictionary<IPEndPoint, HashSet<int>>();

    private int mImportantMessageId = 0;

    public void Init()
    { 

    }

    public void Clear()
    {
        mImportantMessages.Clear();
        mRecievedImportantMessages.Clear();
        mImportantMessageId = 0;
    }

    public void Update()
    {
        // 因为比较少有延迟到达的消息，因此没必要排序
        lock (mMessages)
        {
            // HandleMessage runs while the lock is held, so RecieveMessage waits until the whole
            // queue is processed.
            while (mMessages.Count > 0)
            {
                Message message = mMessages.Dequeue();
                HandleMessage(message);
            }
        }
    }

    public void RecieveMessage(byte[] data, IPEndPoint ep)
    {
        lock (mMessages) {
            Message message;
            message.Data = data;
            message.Ep = ep;
            mMessages.Enqueue(message);
        }
    }

    public void SendMessage(P2PWriteStream stream, IPEndPoint ep)
    {
        if (ep == null)
        {
            return;
        }
        byte[] buffer = stream.GetBytes();
        Singleton<P2PManager>.Instance.Send(buffer, ep);
    }

    public void SendMessageToAllDevice(P2PWriteStream stream)
    {
        // Broadcasts to DefaultPort and the next two ports, reaching peers whose Init had to move
        // up by at most two ports.
        for (int i = 0; i < 3; ++i)
        {
            IPEndPoint ep = new IPEndPoint(IPAddress.Broadcast, P2PManager.DefaultPort + i);
            SendMessage(stream, ep);
        }
    }

    private void HandleMessage(Message message)
    {
        P2PReadStream stream = new P2PReadStream(message.Data);
        byte protocal = stream.ReadProtocal();

        P2PWorkUpdate.instance.Handle(protocal, stream);
    }

    public int GetImportantMessageId()
    {
        // Pre-increments, so ids start at 1 after Clear and stay apart from NOT_IMPORTANT, which
        // is 0.
        return ++mImportantMessageId;
    }
}
