/*
 * Lazily created singleton owning the one chat link. The link is built on first access to ChatNet,
 * with its loss and heartbeat hooks wired at that point, and its heartbeats go out as GameModule
 * chat heartbeat requests. OnApplicationPause acts only on resume: once the gateway is past
 * GW_REQUEST_REG, it relogs when the gateway socket is down and otherwise restarts gateway and
 * chat heartbeats at once.
 */
using UnityEngine;
using EvveMex;

/// <summary>
/// TcpNetBase compares these with &gt;=, so their order matters. The CONNECT_ names and LOGIN_OK
/// reuse the values 1 to 4, which makes LOGIN_OK equal to TCP_LOGIN_SUCCESS and CONNECT_OK equal to
/// TCP_REQUEST_LOGIN.
/// </summary>
public enum TcpLoginState
{
    TCP_SOCKET_CONNECT = 0,
    TCP_WAIT_CONNECT_CALLBACK,
    TCP_SOCKET_CONNECT_SUCCESS,
    TCP_REQUEST_LOGIN,
    TCP_LOGIN_SUCCESS,
    // The names GameModule gives the chat link's states, numbered as in GWLoginState.
    CONNECT_NONE = 1,
    CONNECT_PENDING = 2,
    CONNECT_OK = 3,
    LOGIN_OK = 4,
}


public class TcpNetMgr
{
    private static TcpNetMgr instance;
    private ChatTcpNet chatTcpNet;

    public TcpNetMgr()
    {
    }

    public static TcpNetMgr Instance
    {
        get
        {
            if(instance==null)
            {
                instance = new TcpNetMgr();
            }
            return instance;
        }
        private set { }
    }


    public ChatTcpNet ChatNet
    {
        get
        {
            if(chatTcpNet==null)
            {
                chatTcpNet = new ChatTcpNet();

                chatTcpNet.ListenRuntimeClose(delegate
                {
                    OnChatRuntimeLostListenClose();
                });

                chatTcpNet.ListenPauseLostCheck(delegate
                {
                    OnChatPauseLostCheck();
                });

                chatTcpNet.ListenSetSendHeartTime(delegate
                {
                    OnSetSendHeartTime();
                });
            }
            return chatTcpNet;
        }
        private set { }
    }

    /// <summary>
    /// Both loss hooks count the event in LinkCount, which either Connect overload resets to zero.
    /// </summary>
    private void OnChatPauseLostCheck()
    {
        chatTcpNet.LinkCount++;
        OnLocalNetLostConnect();
    }
    private void OnChatRuntimeLostListenClose()//聊天服务器丢失连接
    {
        chatTcpNet.LinkCount++;
        OnLocalNetLostConnect();
    
    }

    private void OnSetSendHeartTime()
    {
        Singleton<GameModule>.Instance.RequsetChatHeartBeat();
    }

    private void OnLocalNetLostConnect() 
    {
    }

    private void LoseConnectionEvent() //丢失连接事件
    {
        Singleton<GameModule>.Instance.ReLogin();
    }

    public void Destory()
    {
        ChatNet.Destory();
    }

    public void OnApplicationPause(bool paused)
    {
        Debuger.Log("----******  OnApplicationPause  " + paused, LogColor.yellow);
        if (paused)//程序进入后台时
        {
            Debuger.Log("程序进入后台时  " + paused);
        }
        else//程序回到前台时
        {

          
            Singleton<GameModule>.Instance.ResetPing(); 
            if ((int)GWNetManager.CurrentGWState >= (int)GWStateType.GW_REQUEST_REG)
            {
                if (TSingleton<GWNetManager>.Instance.IsConnected==false)//网关的链接断开了
                {
                    Debuger.Log("**********  程序从后台进入前台时 网关已经断开****** " + paused, LogColor.red);
                    Singleton<UIManager>.Instance.MsgUI.HideLoading();
                    LoseConnectionEvent();
                }
                else
                {

                    Debuger.Log("**********  程序从后台进入前台时 网关-------Ok ****** ");
                    Debuger.Log("**********  ******  NetReqGWLoginManager.CurrentGWState  " + GWNetManager.CurrentGWState);
                   TSingleton<GWNetManager>.Instance.    ResetHeartPacketInfo(); 
                    Singleton<GameModule>.Instance.SendHeartPack();
                    // ResetHeartPacketInfo makes the next send time now and clears the waiting
                    // flag, so SendHeartPack sends a fresh chat heartbeat at once instead of
                    // timing out on one sent before the pause.
                    ChatNet.ResetHeartPacketInfo();
                    ChatNet.SendHeartPack();
                }
            }

        }
    }
    

}
