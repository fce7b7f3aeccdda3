using GNetwork;
using UnityNetwork;
using EvveMex;
using UnityEngine;
using System.Net.Sockets;


/// <summary>
/// Drives the chat connection's NetUpdate once per frame.
/// </summary>
public class NetworkUpdater : MonoBehaviour
{

    public static NetworkUpdater instance { get; private set; }
    void Awake()
    {
        instance = this;
    }
    void Update()
    {
        TcpNetMgr.Instance.ChatNet.NetUpdate();
    }

    public void PasteBoard(string copyStr)
    {
        TextEditor te = new TextEditor();
        te.text = copyStr;
        // Copying goes through a TextEditor, which takes the text and places it on the system
        // clipboard.
        te.OnFocus();
        te.Copy();
        Singleton<UIManager>.Instance.ShowTip("复制到剪切板成功");
    }
}
namespace Game
{
    /// <summary>
    /// Match server connection, with its own client apart from the gateway's.
    /// </summary>
    public class NetManager : TSingleton<NetManager>
    {
        public delegate void ConnectedCB(bool isCompleted);

        /// <summary>
        /// Net client.
        /// </summary>
        private NetTCPClient _netClient = new NetTCPClient(TCPNetType.MatchNet);
        public bool IsReLogin = false;

        /// <summary>
        /// Connect the specified ip, port and connectedCB.
        /// </summary>
        /// <param name="ip">Ip.</param>
        /// <param name="port">Port.</param>
        /// <param name="connectedCB">Connected C.</param>
        public bool Connect(string ip, int port, ConnectedCB connectedCB)
        {
            return _netClient.Connect(ip, port, connectedCB);
        }

        /// <summary>
        /// Update net
        /// </summary>
        /// <remarks>
        ///  This method must be called in main thread after logic handling
        /// </remarks>
        public void Update()
        {
            // process anything that are pushed in the main queue from recv thread
            NetPacketRecv packet;
            // Queued packets are drained and their handlers run on whichever thread calls Update.
            while ((packet = this._netClient.NetPool.GetRecvPacket()) != null)
            {
                packet.exce();
                packet = null;
            }

        }

        /// <summary>
        /// Send buffer through network
        /// </summary>
        public void Send(int msgNo, object obj)
        {
            // As with the gateway, packets are dropped silently while disconnected.
            if (this.IsConnected)
            {
                this._netClient.NetPool.AddSendPacket(msgNo, obj);
            }
        }

        /// <summary>
        /// 发送 最终被委托 是实际调用消息发送
        /// </summary>
        /// <param name="buffer"></param>
        public void Send(byte[] buffer)
        {
            this._netClient.Send(buffer);
        }

        /// <summary>
        /// Disconnect the network 
        /// </summary>
        public void Disconnect()
        {
            this._netClient.Close();
        }

        /// <summary>
        /// Destory the network
        /// </summary>
        public void Destory()
        {
            Debuger.Log("关闭网络线程");
            this._netClient.Free();
        }

        /// <summary>
        /// Is connected to netwrok
        /// </summary>
        /// <value></value>
        public bool IsConnected
        {
            get { return this._netClient.IsConnected; }
        }

        /// <summary>
        /// Registers the message handle.
        /// </summary>
        /// <param name="msgNo">Message no.</param>
        /// <param name="handle">Handle.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public void RegHandler<T>(int msgNo, MessageCallbackMappings.MessageHandler<T> handle)
        {
            this._netClient.RegHandler<T>(msgNo, handle);
        }

        /// <summary>
        /// Removes the message handle.
        /// </summary>
        /// <param name="msgNo">Message no.</param>
        /// <param name="handle">Handle.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public void UnRegHandler<T>(int msgNo, MessageCallbackMappings.MessageHandler<T> handle)
        {
            this._netClient.UnRegHandler<T>(msgNo, handle);
        }

        /// <summary>
        /// Removes the message handle.
        /// </summary>
        /// <param name="msgNo">Message no.</param>
        public void UnRegHandler(int msgNo)
        {
            this._netClient.UnRegHandler(msgNo);
        }
    }
}
