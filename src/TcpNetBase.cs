/*
 * Wraps one NetTCPClient and services it from a per-frame Update that a subclass must call.
 * Received packets run first, then a check for a socket lost after login, then a check for a long
 * wall-clock gap between frames, then the heartbeat step. Login progress is set from outside
 * through SetLoginState, and every check compares it with >=, so the enum's numeric order decides
 * which checks apply. Loss and heartbeat events go out through three Action hooks registered with
 * the Listen methods.
 */
using System;
using UnityEngine;
using GNetwork;
using UnityNetwork;
using ProtoBuf;
using ProtoBuf.Meta;

public class TcpNetBase
{
    public bool IsReLogin;
    protected NetTCPClient _netClient;
    protected NetPacketRecv packet;

    #region
    public float LastSendHeartPacketTime;
    public float NextSendHeartPacketTime;
    public bool IsWaitingForHeartPacketBack;
    #endregion
    protected TCPNetType netType;

    /// <summary>
    /// While true, Update returns at once, so no packets, checks or heartbeats run;
    /// Connect(ConnectedCB) clears it and the ip/port overload does not.
    /// </summary>
    protected bool IsManualDisconnect;//手动断开
    private int SleepWaitTime = 60;
    protected Action runtimeLostCloseCallBack;
    protected Action pauseLostCheckCallBack;
    protected Action onSetSendHeartTime;

    protected float heartPackTime;
    public TcpNetBase()
    {
        IsReLogin = false;
    }

  

    public TcpNetBase(TCPNetType tcp_type,float _heartPackTime)
    {

        this.netType = tcp_type;
        this.heartPackTime = _heartPackTime;
        
        IsReLogin = false;
        _netClient = new NetTCPClient(tcp_type);
        if(GameObject.Find("NetworkUpdater") == null)
        {
            GameObject go = new GameObject("NetworkUpdater");
            go.AddComponent<NetworkUpdater>();
            GameObject.DontDestroyOnLoad(go);
        }

        
    }

    public TcpLoginState CurLoginState { get; private set; }
    public string Ip { get; private set; }
    public int Port { get; private set; }

    /// <summary>
    /// Making the next send time now and clearing the waiting flag lets the next SendHeartPack send
    /// at once.
    /// </summary>
    public void ResetHeartPacketInfo()
    {
        LastSendHeartPacketTime = Time.realtimeSinceStartup;
        NextSendHeartPacketTime = Time.realtimeSinceStartup;
        IsWaitingForHeartPacketBack = false;
    }


    public float HeartPackTime
    {
        get
        {
          return  heartPackTime;
        }

        private set { }
    }
    public void SetIpAndPort(string ip, int port)
    {
        Ip = ip;
        Port = port;
    }

    public delegate void ConnectedCB(bool isCompleted);
    /// <summary>
    /// With a null or empty Ip or a Port of 0 it calls connectedCB(false) synchronously and returns
    /// false without touching the socket.
    /// </summary>
    public bool Connect(ConnectedCB connectedCB)
    {
        LinkCount = 0;
        IsManualDisconnect = false;
        if (string.IsNullOrEmpty(Ip) || Port == 0)
        {
            Debuger.Log("---->> Connect  Ip " + Ip + " Port  " + Port + " error ", LogColor.red);
            connectedCB(false);
            return false;
        }
        return _netClient.Connect(Ip, Port, connectedCB);
    }

    public bool Connect(string ip, int port, ConnectedCB connectedCB)
    {
        LinkCount = 0;
        return _netClient.Connect(ip, port, connectedCB);
    }

    /// <summary>
    /// Packets are run on the calling thread until the queue is empty, so login-state changes they
    /// make are already seen by the checks below in the same call.
    /// </summary>
    protected void Update()
    {
        if (IsManualDisconnect) { return; }

        NetPacketRecv packet;
        while ((packet = _netClient.NetPool.GetRecvPacket()) != null)
        {
            packet.exce();
        }

        NetRuntimeLostCheck();
        NetPauseLostCheck();

        SendHeartPack();
    }

  

    public void Send(int msgNo, object obj)
    {
        if (IsConnected)
        {
            _netClient.NetPool.AddSendPacket(msgNo, obj);
        }
    }

    public void Send(byte[] buffer)
    {
        _netClient.Send(buffer);
    }
    /// <summary>
    /// A non-manual close, as the heartbeat timeout uses, keeps Update running, so
    /// NetRuntimeLostCheck sees the closed socket on the next frame and fires its hook.
    /// </summary>
    public void Disconnect(bool manual=false)
    {
        IsManualDisconnect = manual;
        _netClient.Close();
    }

    public void Destory()
    {
        Debuger.Log("关闭网络线程");
        _netClient.Free();
    }

    public bool IsConnected{ get { return _netClient.IsConnected; } }

    public bool IsConnectedLoginOK
    {
        get { return _netClient.IsConnected && CurLoginState >= TcpLoginState.TCP_LOGIN_SUCCESS; }
    }

    public void RegHandler<T>(int msgNo, MessageCallbackMappings.MessageHandler<T> handle)
    {
        _netClient.RegHandler(msgNo, handle);
    }

    public void UnRegHandler<T>(int msgNo, MessageCallbackMappings.MessageHandler<T> handle)
    {
        _netClient.UnRegHandler(msgNo, handle);
    }
    public void UnRegHandler(int msgNo)
    {
        _netClient.UnRegHandler(msgNo);
    }
    public void SetLoginState(TcpLoginState state)
    {
        this.CurLoginState = state;

    }


    DateTime cutTime;
    float currentTime;

    public void ListenRuntimeClose(Action callback)
    {
        runtimeLostCloseCallBack = callback;
    }

    public void ListenPauseLostCheck(Action callback)
    {
        pauseLostCheckCallBack = callback;
    }

    public void ListenSetSendHeartTime(Action callback)
    {
        onSetSendHeartTime = callback;
    }


    Action GetSeverTimeAction;
    /// <summary>
    /// Once logged in, a closed socket fires the hook on every Update until the state is lowered or
    /// the socket reconnects.
    /// </summary>
    protected void NetRuntimeLostCheck()
    {
        if (CurLoginState >= TcpLoginState.TCP_LOGIN_SUCCESS)
        {
            if (_netClient.IsConnected)
            {
                return;
            }
            if (runtimeLostCloseCallBack != null)
            {
                runtimeLostCloseCallBack();
            }
        }

    }
    bool isLostConnect = false;
    public int LinkCount = 0;//链接次数


    /// <summary>
    /// About once per second of frame time it measures wall-clock seconds since the previous check;
    /// frames stop while the app is suspended, so after a 90-second suspension s is about 90, above
    /// SleepWaitTime, and the hook fires if the link is connected and at least TCP_REQUEST_LOGIN.
    /// </summary>
    protected void NetPauseLostCheck()
    {
         if (currentTime>1)
            {
               double s= (DateTime.Now - cutTime).TotalSeconds;
                if (CurLoginState >= TcpLoginState.TCP_REQUEST_LOGIN && IsConnected && s> SleepWaitTime)
                {

                    
                    Debuger.Log(s  + "NetPauseLostCheck 程序从后台进入前台时 超过: "+ SleepWaitTime+"s net "+ netType);

                    if (pauseLostCheckCallBack != null)
                    {
                        pauseLostCheckCallBack();
                    }

                }




                cutTime = DateTime.Now;
                currentTime = 0;
            }

            currentTime += Time.deltaTime;
    }


 
    #region////////////////////////////心跳处理

    public void SendHeartPack()
    {

        if (CurLoginState >= TcpLoginState.TCP_LOGIN_SUCCESS)
        {
            if (IsConnected==false)
            {
                return;
            }

            if (IsWaitingForHeartPacketBack)//已经发送了心跳 并等待返回
            {

                float deltaTime = Time.realtimeSinceStartup - LastSendHeartPacketTime;
                
                
                // Example with the chat link's 10-second period: a heartbeat sent at t=100 times
                // out once realtimeSinceStartup passes 105 with the waiting flag still set, before
                // the next send would fall due at 110.
                if (deltaTime > (HeartPackTime*0.5f))//心跳失效了　应当关闭连接
                {
                    Debuger.Log("---->> 心跳过期  realtimeSinceStartup  "+ Time.realtimeSinceStartup
                        +" LastSendHeartPacketTime: "+ LastSendHeartPacketTime+" net "+ netType);
                        Disconnect();
                        IsWaitingForHeartPacketBack = false;
                   
                }
            }
            else
            {

                if (Time.realtimeSinceStartup >= NextSendHeartPacketTime)
                {

                    LastSendHeartPacketTime = Time.realtimeSinceStartup;
                    SetSendHeartTime();
                    IsWaitingForHeartPacketBack = true;
                }
            }

        }

    }

    /// <summary>
    /// The base class sends nothing itself; the registered hook issues the heartbeat, and the next
    /// one is scheduled one period from now.
    /// </summary>
    public void SetSendHeartTime()
    {
        if (onSetSendHeartTime!=null)
        {
            onSetSendHeartTime();
        }
        NextSendHeartPacketTime = Time.realtimeSinceStartup + HeartPackTime;
    }

    #endregion
}
