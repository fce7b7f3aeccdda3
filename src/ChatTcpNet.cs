/*
 * Chat-server link on TcpNetBase with a 10-second heartbeat period; NetUpdate runs the base
 * per-frame Update, and CheckInternetReachability returns false after relogging when offline, or
 * after a tip and a new chat-address request when the manager's chat link is not logged in.
 */
using GNetwork;
using ProtoBuf;
using UnityEngine;

public class ChatTcpNet : TcpNetBase
{
    public ChatTcpNet() : base(TCPNetType.ChatNet, 10f)
    {

    }

    public void NetUpdate() 
    { 
        this.Update();
    }

    public bool CheckInternetReachability() 
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Singleton<GameModule>.Instance.ReLogin();
            return false;
        }
        if (!TcpNetMgr.Instance.ChatNet.IsConnectedLoginOK)
        {
            Singleton<UIManager>.Instance.ShowTip("服务器神游中.......");

           
            Singleton<GameModule>.Instance.RequestChatAddr();
            return false;
        }
        return true;

    }


}
