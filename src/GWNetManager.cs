using System;
using GNetwork;
using UnityNetwork;
using EvveMex;
using UnityEngine;

/// <summary>
/// Gateway connection. Ip, Port, IsReEnter and the login state are static, so every instance shares
/// them.
/// </summary>
public class GWNetManager : TSingleton<GWNetManager>
{
    public delegate void ConnectedCB(bool isCompleted);

    public GWNetManager()
    {
        IsReEnter = false;
        CurrentGWState = GWLoginState.CONNECT_NONE;
    }

    #region 重要属性
    public static string Ip { get; private set; }
    public static int Port { get; private set; }
    public static bool IsReEnter { get; private set; }

    /// <summary>
    /// The state of GW.
    /// </summary>
    public static GWLoginState CurrentGWState { get; private set; }
    public bool IsManualDisconnect = false;
    /// <summary>
    /// Connect reads Ip and Port, so set them before connecting.
    /// </summary>
    public void SetIp(string ip)
    {
        GWNetManager.Ip = ip;
    }

    public void SetPort(int port)
    {
        GWNetManager.Port = port;
    }

    public void SetGWState(GWLoginState state)
    {
        GWNetManager.CurrentGWState = state;
    }

	#endregion
    #region 心跳包

    /// <summary>
    /// 心跳时间值
    /// </summary>
    public static readonly float HeartPackTime = 10.0f;

    /// <summary>
    /// 上次发送心跳包的时间
    /// </summary>
    public float LastSendHeartPacketTime = 0.0f;

    /// <summary>
    /// 下次发送心跳包的时间
    /// </summary>
    public float NextSendHeartPacketTime = 0.0f;

    /// <summary>
    /// 是否正在等待服务器返回心跳包.
    /// </summary>
    public bool IsWaitingForHeartPacketBack = false;

    public void ResetHeartPacketInfo()
    {
        this.LastSendHeartPacketTime = Time.realtimeSinceStartup;
        // Next send is set to now, so the first heartbeat is due at once.
        this.NextSendHeartPacketTime = Time.realtimeSinceStartup;
        this.IsWaitingForHeartPacketBack = false;
    }
	#endregion

    /// <summary>
    /// Net client.
    /// </summary>
    private NetTCPClient _netClient = new NetTCPClient(TCPNetType.GateWay);

    /// <summary>
    /// Gets or sets the _net client.
    /// </summary>
    /// <value>The net client.</value>
    public NetTCPClient NetClient
    {
        get { return _netClient; }
        private set { _netClient = value; }
    }

    /// <summary>
    /// Connect specified connectedCB.
    /// </summary>
    /// <param name="connectedCB">Connected C.</param>
    public bool Connect(ConnectedCB connectedCB)
    {
        string ip = Ip;
        int port = Port;
        this.IsManualDisconnect = false;
        return _netClient.Connect(ip, port, connectedCB);
    }

    /// <summary>
    /// GW is Connetced and LoginOK .
    /// </summary>
    public bool IsConnectedLoginOK
    {
        get
        {
            // Relies on the GWLoginState values being ordered, with states from LOGIN_OK upward
            // counting as logged in.
            return this._netClient.IsConnected && (int)CurrentGWState >= (int)GWLoginState.LOGIN_OK;
        }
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
        while ((packet = _netClient.NetPool.GetRecvPacket()) != null)
        {
            // Handlers run here on the calling thread, which must be the main thread per the
            // remarks above.
            packet.exce();
            packet = null;
        }

        // check whether is closed the socket
        if ((int)CurrentGWState >= (int)GWLoginState.REQUEST_AUTH_TOKEN_OK)
        {
            // From REQUEST_AUTH_TOKEN_OK upward, a dropped socket fires closeCallBack on every
            // Update until the state changes.
            if (!this._netClient.IsConnected)
            {
                if (this.closeCallBack != null)
                {
                    this.closeCallBack();
                }
            }
        }
    }

	/// <summary>
	/// Send buffer through network
	/// </summary>
	public void Send(int msgNo, object obj)
	{
        // Packets are dropped silently while disconnected.
        if (this.IsConnected)
        {
            this._netClient.NetPool.AddSendPacket(msgNo, obj);            
        }
    }

	/// <summary>
	/// Send buffer through network
	/// </summary>
	public void Send(byte[] buffer)
	{
        this._netClient.Send(buffer);
    }

	/// <summary>
	/// Disconnect the network 
	/// </summary>
	public void Disconnect(bool manual = false)
	{
        this.IsManualDisconnect = manual;
        if (this._netClient != null)
        {
            this._netClient.Close();
        }
        // The state resets even when _netClient is null, so IsConnectedLoginOK turns false.
        SetGWState(GWLoginState.CONNECT_NONE);
    }

    /// <summary>
    /// Destory the network
    /// </summary>
    public void Destory()
    {
        Debuger.Log("关闭GW 网络线程");
        this._netClient.Free();
        SetGWState(GWLoginState.CONNECT_NONE);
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
    /// 向GW发送心跳包,并设置下次发送心跳包的时间.
    /// </summary>
    public void SetSendHeartTime()
    {
        // The heartbeat goes out, and the next send is scheduled HeartPackTime seconds ahead.
        Send((int)message.MsgType.GWHeartBeat, null);
        this.NextSendHeartPacketTime = Time.realtimeSinceStartup + HeartPackTime;
    }

    private Action closeCallBack;
    /// <summary>
    /// Only one listener is kept; a later call replaces the earlier one.
    /// </summary>
    public void ListenClose(Action OnLostConnect)
    {
        closeCallBack = OnLostConnect;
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

    NetPacketRecv packet;
}
