/*
 * Runs the client's networking: HTTP login, a gateway TCP link with heartbeats, a chat TCP link,
 * the match server link with its in-match handlers, voice, team matchmaking, and many HTTP
 * requests for avatar, profile, social and ranking data. Init registers the handlers on the match,
 * gateway and chat managers, and Update pumps the gateway each frame and checks it for loss. Login
 * is a chain of callbacks: SDKLogin or Login_1 gets Login1Key, LoginOK then fetches the gateway
 * address, and the gateway login starts chat and the detail requests. Entering a match fills
 * login2Data, loads the scene after a 2-second delay, connects the match server and sends
 * m_login_tos. Fields such as Login1Msg, login2Data, the retry counters and several one-slot
 * callbacks carry state from one step to the next.
 */
using GNetwork;
using UnityEngine;
using message;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using EvveMex;
using Game;
using chatspace;
using SimpleJson;

public class GameModule : Singleton<GameModule>
{
    /// <summary>
    /// Caches the data, UI and network singletons once so the handlers below can use these fields
    /// instead of fetching the singletons again.
    /// </summary>
    public GameModule(){
        mGameData = Singleton<GameData>.Instance;
        mUIMgr = Singleton<UIManager>.Instance;
        netMgr = TSingleton<Game.NetManager>.Instance;
        chatNet = TcpNetMgr.Instance.ChatNet;
        GwNetMgr = TSingleton<GWNetManager>.Instance;
        mMatchData= Singleton<MatchData>.Instance;
        mMicData = Singleton<MicData>.Instance;
    }

    /// <summary>
    /// One-slot callback that RequsetChatLogin stores and onChatLoginToc runs when the reply has
    /// reason 0; a later chat login request replaces it.
    /// </summary>
    private System.Action onChatNetLogin;
    /// <summary>
    /// Counts consecutive failed chat TCP connects. A successful connect resets it to 0, and once
    /// it passes 5 the retry loop stops and a reconnect box is shown.
    /// </summary>
    private int connectChatTime = 0;

    /// <summary>
    /// Wall-clock time of the last LostCheck sample. OnGWLogin also resets it so the gap check
    /// starts from the moment the gateway login succeeded.
    /// </summary>
    private DateTime cutTime;
    /// <summary>
    /// Frame time in seconds accumulated since the last LostCheck sample; a new sample is taken
    /// once it exceeds 1.
    /// </summary>
    private float currentTime;
    private System.Action GetSeverTimeAction;
    /// <summary>
    /// Keeps OnLostConnect from showing more than one disconnect box for the same gateway drop;
    /// RequestGWNetAddr clears it before a new connection.
    /// </summary>
    private bool isLostConnect;
    private int LinkCount;

    private GameData mGameData;
    private MatchData mMatchData;
    private UIManager mUIMgr;
    private Game.NetManager netMgr;
    private ChatTcpNet chatNet;
    private GWNetManager GwNetMgr;
    private MicData mMicData;

    /// <summary>
    /// Set when Login_2 must first run a full login; OnGWNetLoginOk clears it and continues with
    /// RetLastLoginGSInfo.
    /// </summary>
    private bool ContinueLogin2;
    /// <summary>
    /// Reply of the first HTTP login, kept for OnLogin_2 (account and password) and Login_1EndLog;
    /// stays null until LoginOK succeeds.
    /// </summary>
    private RetLoginMsg Login1Msg;
    private RetErrorMsg Login1Error;

    /// <summary>
    /// Last cutscene message from the match server; SkipCut echoes its type and does nothing while
    /// it is null.
    /// </summary>
    private m_cutscenes_toc CurCutscene;

    protected void InitAvatar()
	{
    }

    /// <summary>
    /// Each avatar request posts its MsgType and name/value pairs to HttpManager.HttpMsgURL, and
    /// the callback receives either the typed reply or a RetErrorMsg.
    /// </summary>
    public void RequestAvatarGet(Action<m_avatar_get_toc, RetErrorMsg> callback)
	{
		HttpManager.Instance.httpRequest(
			HttpManager.HttpMsgURL, 
			(int)MsgType.AvatarGet, 
			callback);
	}
	
	public void RequestAvatarBuyBody(Action<m_avatar_buy_body_toc, RetErrorMsg> callback, int bodyid)
	{
		HttpManager.Instance.httpRequest(
			HttpManager.HttpMsgURL, 
			(int)MsgType.AvatarBuyBody, 
			callback,
            "bodyid", bodyid);
	}
	
	public void RequestAvatarChangeBody(Action<m_avatar_change_body_toc, RetErrorMsg> callback, int bodyid)
	{
		HttpManager.Instance.httpRequest(
			HttpManager.HttpMsgURL, 
			(int)MsgType.AvatarChangeBody, 
			callback,
            "bodyid", bodyid);
	}
	
	public void RequestAvatarSuitLevelup(Action<m_avatar_suit_levelup_toc, RetErrorMsg> callback, int suitid)
	{
		HttpManager.Instance.httpRequest(
			HttpManager.HttpMsgURL, 
			(int)MsgType.AvatarSuitLevelup, 
			callback,
            "suitid", suitid);
	}
	
	/// <summary>
	/// job and type are sent as given; type is 0 when the caller leaves it out, as in the hand and
	/// backpack change requests below.
	/// </summary>
	public void RequestAvatarChangeSuit(Action<m_avatar_change_suit_toc, RetErrorMsg> callback, int suitid, int job, int type = 0)
	{
		HttpManager.Instance.httpRequest(
			HttpManager.HttpMsgURL, 
			(int)MsgType.AvatarChangeSuit, 
			callback,
            "suitid", suitid,
            "job", job,
            "type", type);
	}
	
	public void RequestAvatarCombineMaterial(Action<m_avatar_combine_material_toc, RetErrorMsg> callback, int matid)
    {
        HttpManager.Instance.httpRequest(
            HttpManager.HttpMsgURL,
            (int)MsgType.AvatarCombineMaterial,
            callback,
            "matid", matid);
	}
	
	public void RequestAvatarBuyHand(Action<m_avatar_buy_hand_toc, RetErrorMsg> callback, int handid)
	{
		HttpManager.Instance.httpRequest(
			HttpManager.HttpMsgURL, 
			(int)MsgType.AvatarBuyHand, 
			callback,
            "handid", handid);
	}
	
	public void RequestAvatarChangeHand(Action<m_avatar_change_hand_toc, RetErrorMsg> callback, int handid, int job, int type = 0)
	{
		HttpManager.Instance.httpRequest(
			HttpManager.HttpMsgURL, 
			(int)MsgType.AvatarChangeHand, 
			callback,
            "handid", handid,
            "job", job,
            "type", type);
	}
	
	public void RequestAvatarMakeBackpack(Action<m_avatar_make_backpack_toc, RetErrorMsg> callback, int backpackid)
	{
		HttpManager.Instance.httpRequest(
			HttpManager.HttpMsgURL, 
			(int)MsgType.AvatarMakeBackpack,
			callback,
            "backpackid", backpackid);
	}
	
	public void RequestAvatarChangeBackpack(Action<m_avatar_change_backpack_toc, RetErrorMsg> callback, int backpackid, int job, int type = 0)
	{
		HttpManager.Instance.httpRequest(
			HttpManager.HttpMsgURL, 
			(int)MsgType.AvatarChangeBackpack, 
			callback,
            "backpackid", backpackid,
            "job", job,
            "type", type);
    }

	/// <summary>
	/// Uses the form whose callback receives only a RetErrorMsg, so the caller gets no reply body
	/// for this request.
	/// </summary>
	public void RequestGmAvatarAddMaterial(Action<RetErrorMsg> callback, int type, int id, int count)
	{
        HttpManager.Instance.httpRequest(
            HttpManager.HttpMsgURL,
            (int)MsgType.GmAvatarAddMaterial,
            callback,
            "type", type,
            "id", id,
            "count", count);
	}

    /// chat net

    #region chat

    protected void InitChat()
    {
        // Each chat message id from MsgType maps to one handler here, so an incoming chat packet
        // is dispatched by its id.
        chatNet.RegHandler<m_chat_login_toc>((int)MsgType.ChatLogin, onChatLoginToc);
        chatNet.RegHandler<ChatHeartBeat>((int)MsgType.ChatHeartBeat, OnChatHeartBeat);

        chatNet.RegHandler<m_chat_info_toc>((int)MsgType.ChatInfo, OnChatInfo);
        chatNet.RegHandler<m_chat_info_update_toc>((int)MsgType.ChatInfoUpdate, onChatInfoUpdate);
        chatNet.RegHandler<m_chat_voice_upload_toc>((int)MsgType.ChatVoiceUpload, onChatVoiceUpload);
    }

    public void RequestChatAddr()
    {
        // Drops any current chat connection first, so the address fetched below is never mixed up
        // with an old socket.
        chatNet.Disconnect(true);
        // Login1Key is set by LoginOK. Without it no request goes out, and the player gets the
        // reconnect box instead.
        if (string.IsNullOrEmpty(Singleton<GameData>.Instance.Login1Key))
        {
            Debuger.Log("---->>!!!!!!!! ********  RequestChatAddr  获取聊天服务器地址 Login1Key error   ", LogColor.red);
            string showTex = "获取Login1Key错误，请重新连接!";
            ShowReLogin_1UI(showTex);
            return;
        }
        string pt = ((int)MsgType.RetChatAddr).ToString();
        string a = Singleton<PlayerSetting>.Instance.Account;
        // The reply goes to H_OnChatNet; "c" carries the message type as text along with the
        // account and key.
        HttpManager.Instance.httpRequest<RetChatAddr, RetErrorMsg>(
            HttpManager.HttpMsgURL,
            (int)MsgType.RetChatAddr,
            H_OnChatNet,
           "c", (pt), 'a', a,
            "key", Singleton<GameData>.Instance.Login1Key);
    }

    /// <summary>
    /// Tcp no wait  has heartbeatpack
    /// 断线 通过http 重新获取proxy地址 重新连接
    /// </summary>
    private void H_OnChatNet(RetChatAddr msg, RetErrorMsg error)
    {
        // An error shows the reconnect box but does not return, so the msg branch below still runs
        // if the reply also has a body.
        if (error != null)
        {
            Debuger.Log("聊天服务器连接错误 RequestGWAddr ErrCode:" + error.RetCode, LogColor.red);
            string showTex = "聊天服务器连接错误，请重新连接!";
            ShowReLogin_1UI(showTex);
        }
        if (msg != null)
        {
            string ad = msg.Address;
            // The address must be "host:port"; "abc:7000" gives host "abc" and port 7000, and an
            // address without a colon is dropped without any message.
            if (!ad.Contains(":")) { return; }
            string[] strings = ad.Split(':');
            chatNet.SetIpAndPort(strings[0], int.Parse(strings[1]));
            Debuger.Log("获取聊天服务器地址 success ...ad " + ad, LogColor.green);
            // Marks the chat link as pending before connecting; OnChatNetLoginOk later moves it to
            // LOGIN_OK.
            chatNet.SetLoginState(TcpLoginState.CONNECT_PENDING);
            chatNet.Connect(OnConnectedChatNetAddr);
        }
    }
    /// <summary>
    /// Tcp no wait  has heartbeatpack
    /// 断线 通过http 重新获取proxy地址 重新连接
    /// </summary>
    private void OnConnectedChatNetAddr(bool isConnected)
    {
        // Once the socket is up, sends the chat login with the account and key; OnChatNetLoginOk
        // runs only after onChatLoginToc sees reason 0.
        if (isConnected)
        {
            RequsetChatLogin(Singleton<GameData>.Instance.NewAccount, Singleton<GameData>.Instance.Login1Key, OnChatNetLoginOk);
            connectChatTime = 0;
        }
        else
        {
            Debuger.Log("连接聊天服务器失败. TCP    ERROR..**********", LogColor.red);
            // Failures 1 through 5 each reconnect at once, so there are at most six attempts
            // before the timeout box; only a successful connect resets the count.
            connectChatTime++;
            if (connectChatTime <= 5)
            {
                Debuger.Log("连接聊天服务器失败.    ERROR..**********" + " connectGatewayTime " + connectGatewayTime, LogColor.red);
                chatNet.Connect(OnConnectedChatNetAddr);
                return;
            }
            string showTex = "连接聊天服务器超时";
            ShowReLogin_1UI(showTex);
        }
    }
    private void OnChatNetLoginOk()
    {
        Debuger.Log(" 聊天TCP 连接成功", LogColor.green);
        // Resets the heartbeat timing so it counts from this login, then reloads the local chat
        // user and message data and clears the current contact.
        chatNet.SetLoginState(TcpLoginState.LOGIN_OK);
        chatNet.ResetHeartPacketInfo();
        Singleton<ChatUserData>.Instance.LocalDataInit();
        Singleton<ChatData>.Instance.LocalDataInit();
        Singleton<ChatData>.Instance.ResetCurContact();
    }

    /// <summary>
    /// Only a reply without an error is converted and merged into ChatUserData; the callback
    /// overload of RequestDetailInfo passes every reply through here first.
    /// </summary>
    public void LisstenUpdateUser(RetDetailInfo Info, RetErrorMsg Err)
    {
        if (Info != null && Err == null)
        {
            Singleton<ChatUserData>.Instance.UpdateUser(DataConvert.RetDetailInfoToChatUser(Info), true, true);
        }
    }

    /// <summary>
    /// Asks over HTTP for one player's chat state; the id goes in the "u" field and the typed reply
    /// or error goes to the caller.
    /// </summary>
    public void RequestChatPlayerState(Action<RetPlayerState, RetErrorMsg> callback, UInt64 id)
    {
        HttpManager.Instance.httpRequest(
            HttpManager.HttpMsgURL,
            (int)MsgType.RetChatPlayerState,
            callback,
            "u", id);
    }

    /// <summary>
    /// tcp no need witt msg
    /// </summary>
    public void RequsetChatLogin(string Name, string Key, Action onChatNetLogin)
    {
        // Stores the callback before sending so it is already in place when onChatLoginToc handles
        // the reply; nothing waits here.
        this.onChatNetLogin = onChatNetLogin;
        m_chat_login_tos msg_chat_login_tos = new m_chat_login_tos();
        msg_chat_login_tos.Name = Name;
        msg_chat_login_tos.Key = Key;
        chatNet.Send((int)MsgType.ChatLogin, msg_chat_login_tos);
    }

    /// <summary>
    /// tcp no need witt msg
    /// </summary>
    public void RequsetChatHeartBeat()
    {
        // The heartbeat has no body; OnChatHeartBeat clears the waiting flag when the server
        // answers.
        chatNet.Send((int)MsgType.ChatHeartBeat, null);
    }

    /// <summary>
    /// tcp no need witt msg
    /// </summary>
    public void RequsetChatInfo(ChatType chat_type, string chat_info, ChatChannel channel = ChatChannel.World, UInt64 value_info = 0)
    {
        // channel defaults to World and value_info to 0 when the caller leaves them out.
        m_chat_info_tos tos = new m_chat_info_tos();
        tos.chat_type = chat_type;
        tos.chat_info = chat_info;
        tos.chat_channel = channel;
        tos.value_info = value_info;
        chatNet.Send((int)MsgType.ChatInfo, tos);
    }

    /// <summary>
    /// tcp no need witt msg
    /// </summary>
    public void RequsetChatVoiceUpload(string chat_info)
    {
        m_chat_voice_upload_tos tos = new m_chat_voice_upload_tos();
        tos.chat_info = chat_info;
        chatNet.Send((int)MsgType.ChatVoiceUpload, tos);
    }

    #region TCPRetMsg

    private void onChatLoginToc(m_chat_login_toc get)
    {
        // reason 0 runs the stored callback; any other value goes to UIManager.ShowTip, and the
        // callback stays unused.
        if (get.reason == 0)
        {
            if (onChatNetLogin != null)
                onChatNetLogin();
        }
        else
        {
            Singleton<UIManager>.Instance.ShowTip(get.reason);
        }
    }

    private void OnChatHeartBeat(ChatHeartBeat get)
    {
        Debuger.Log("心跳包 OnChatHeartBeat " + Time.realtimeSinceStartup, LogColor.green);
        // Clearing this flag marks the last chat heartbeat as answered.
        chatNet.IsWaitingForHeartPacketBack = false;
    }

    private void OnChatInfo(m_chat_info_toc get)
    {
        // A positive reason shows a tip and drops the message. Otherwise the message is converted
        // against the local RoleId and passed to OnRetChatItem.
        if (get.reason > 0)
        {
            Singleton<UIManager>.Instance.ShowTip(get.reason);
            return;
        }
        ChatMsgItem item = DataConvert.RetChatTalkToChatMsgItem(Singleton<GameData>.Instance.RoleId, get);
        OnRetChatItem(item);
    }
    /// <summary>
    /// Both chat message handlers end here: ChatData.UpdateContent is given the item and the finish
    /// callback, and finish refreshes the lobby chat and whichever private, world or team chat
    /// panels exist at that moment.
    /// </summary>
    public static void OnRetChatItem(ChatMsgItem chat)
    {
        {
            System.Action finish = delegate()
            {
                UILogin.Instance.UpdateChatInfo();
                string ContactUniqueID = ChatUtils.GetContactUniqueID(chat);
                //  如果 在世界聊天界面 OR 在好友界面刷新
                if (UIPrivateChatPanel.IsExist)
                {
                    UIPrivateChatPanel.Instance.OnReqChatTalk(chat);
                }

                if (UIChatWorldPanel.IsExist)
                {
                    UIChatWorldPanel.Instance.OnReqChatTalk(chat);
                }

                if (UITeamChat.IsExist)
                {
                    UITeamChat.Instance.WindowPanel.OnReqChatTalk(chat);
                }
            };
            (Singleton<ChatData>.Instance as ChatData).UpdateContent(chat, finish);
        }
    }
    

    private void onChatInfoUpdate(m_chat_info_update_toc get)
    {
        // Unlike OnChatInfo, this converts with the sender's role_id and checks no reason field.
        ChatMsgItem item = DataConvert.RetChatTalkToChatMsgItem(get.role_id, get);
        OnRetChatItem(item);
    }


    private void onChatVoiceUpload(m_chat_voice_upload_toc get)
    {
        // Only a failed upload is acted on; a successful reply is ignored.
        if (get.reason > 0)
        {
            Singleton<UIManager>.Instance.ShowTip(get.reason);
            return;
        }
    }


    #endregion
    #endregion

    /// <summary>
    /// FNSdk
    /// </summary>
    #region FNSdk
    public Dictionary<string, string> FNSdkLoginDic { get; private set; }

    private FNSdkCallbackUnity mFNSdkCallbackUnity;
    /// <summary>
    /// Runs only in agent builds. It maps each SDK callback name to a handler in this class, so
    /// login, logout, account switch, pay and share results arrive here.
    /// </summary>
    private void FNSdkInit()
    {
        if (!GlobalCfg.IsAgent) { return; }
        Debuger.Log("FNSdkInit");
        mFNSdkCallbackUnity = FNSdkCallbackUnity.Instance;
        mFNSdkCallbackUnity.AddListener("FnSdkInitFailed", FnSdkInitFailed);
        mFNSdkCallbackUnity.AddListener("LoginError", LoginError);
        mFNSdkCallbackUnity.AddListener("LoginCancel", LoginCancel);
        mFNSdkCallbackUnity.AddListener("LoginComplete", LoginComplete);
        mFNSdkCallbackUnity.AddListener("SwitchComplete", SwitchComplete);
        mFNSdkCallbackUnity.AddListener("LoginOutSuccess", LoginOutSuccess);
        mFNSdkCallbackUnity.AddListener("FnSdkNotNewVersion", FnSdkNotNewVersion);
        mFNSdkCallbackUnity.AddListener("FnSdkPaySuccess", FnSdkPaySuccess);
        mFNSdkCallbackUnity.AddListener("FnSdkInitSupprotFunction", FnSdkInitSupprotFunction);
        mFNSdkCallbackUnity.AddListener("GetShareUrlSuccess", GetShareUrlSuccess);
    }

    private void FNSdkUpdate()
    {

    }

    private void FNSdkQuit()
    {
        // Hands control to the SDK to release itself and exit the app.
        FNSdk.Instance().ReleaseSDKAndExitApp();
    }

    #region PublicFunction

    /// <summary>
    /// Shows the loading box, then either starts the agent SDK login (LoginComplete later calls
    /// Login_1) or calls Login_1 directly in non-agent builds.
    /// </summary>
    public void SDKLogin()
    {
        Singleton<UIManager>.Instance.MsgUI.ShowLoading("服务器登陆中...");
        if (GlobalCfg.IsAgent)
        {
            FNSdk.Instance().Login();
        }
        else
        {
            Login_1();
        }
    }

    /// <summary>
    /// Turns the SDK's callback text into key/value pairs, for example "name=Tom@uid=42@ext=x" into
    /// name→Tom, uid→42 and ext→x.
    /// </summary>
    private Dictionary<string, string> ParseMsg(string msg)
    {
        Dictionary<string, string> dic = new Dictionary<string, string>();
        // Cuts off anything after the last '}' but keeps the brace itself; text without a '}' is
        // used whole.
        int index = msg.LastIndexOf('}');
        if (index != -1)
        {
            msg = msg.Substring(0, index + 1);
        }
        string[] splitStrs;
        // '@' takes priority as the separator; FNSdkCallbackUnity.SeparatorChar is used only when
        // no '@' is present.
        if (msg.Contains("@"))
        {
            splitStrs = msg.Split('@');
        }
        else
        {
            splitStrs = msg.Split(FNSdkCallbackUnity.SeparatorChar);
        }
        for (int i = 0; i < splitStrs.Length; i++)
        {
            // Each piece must contain '='. The text before the first '=' is the key, the text
            // between the first and any second '=' is the value, both trimmed, and a repeated key
            // keeps its last value.
            string[] keyValue = splitStrs[i].Split('=');
            string key = keyValue[0].Trim();
            string value = keyValue[1].Trim();
            dic[key] = value;
        }
        return dic;
    }
    #endregion
    #region PrivateFunction

    #region 回调

    void FnSdkInitFailed(string msg)
    {
        Debuger.Log("FnSdkInitFailed:" + msg);
    }

    void GetShareUrlSuccess(string msg)
    {
        Debuger.Log("GetShareUrlSuccess:" + msg);

        UIMessageBox.ShowBox("GetShareUrl:" + Singleton<GameData>.Instance.Agent_UID + "  "
            + Singleton<GameData>.Instance.RoleId + "  "
            + Singleton<GameData>.Instance.NewAccount + "  GetShareUrlSuccess:" + msg, "系统提示");

        JsonObject data =
              (JsonObject)SimpleJson.SimpleJson.DeserializeObject<JsonObject>(msg);
    }

    void SwitchComplete(string msg)
    {
        // Switching accounts in the SDK is handled only by restarting the app once the player
        // confirms the box.
        UIMessageBox.ShowBox("您已切换账号，需要重启游戏", string.Empty, () => { GameUtil.RestartApp(); });
    }

    void LoginComplete(string msg)
    {
        // The parsed message must contain name, uid and ext, because they are read with the
        // dictionary indexer; the values are stored in GameData for Login_1 to send.
        Singleton<UIManager>.Instance.MsgUI.HideLoading();
        FNSdk.Instance().HideFloatBar();
        FNSdkLoginDic = ParseMsg(msg);
        mGameData.Agent_Uname = FNSdkLoginDic["name"];
        mGameData.Agent_UID = FNSdkLoginDic["uid"];
        mGameData.Agent_ext = FNSdkLoginDic["ext"];
        // When the SDK gives no user name, the whole raw message is kept in Agent_Msg and sent as
        // the "msg" field of Login_1.
        if (string.IsNullOrEmpty(mGameData.Agent_Uname))
        {
            mGameData.Agent_Msg = msg;
        }
        Login_1();
    }

    void LoginError(string msg)
    {
        Debuger.Log("LoginError:" + msg);
        Singleton<UIManager>.Instance.MsgUI.HideLoading();
        // In agent builds a failed SDK login starts a new one at once.
        if (GlobalCfg.IsAgent)
        {
            FNSdk.Instance().Login();
        }
    }

    void LoginCancel(string msg)
    {
        Debuger.Log("LoginCancel:" + msg);
        Singleton<UIManager>.Instance.MsgUI.HideLoading();
    }

    /// <summary>
    /// 切换帐号
    /// </summary>
    void LoginOutSuccess(string msg)
    {
        Debuger.Log("LoginOutSuccess:" + msg);
        //重置数据
        Singleton<PlayerSetting>.Instance.Account = string.Empty;
        Singleton<PlayerSetting>.Instance.Pwd = string.Empty;

        if (GlobalCfg.IsAgent)
        {
            FNSdk.Instance().Login();
        }
    }

    void FnSdkNotNewVersion(string msg)
    {
        Debuger.Log("FnSdkNotNewVersion:" + msg);
    }

    void FnSdkPaySuccess(string msg)
    {
        Debuger.Log("FnSdkPaySuccess:" + msg);
    }

    void FnSdkInitSupprotFunction(string msg)
    {
        Debuger.Log("FnSdkInitSupprotFunction:" + msg);
    }

    #endregion
    #endregion
    #endregion

    #region net

    private void InitGWLoginNet()
    {
        // The gateway's close event goes to OnLostConnect. Kicked-out messages share the KickedOut
        // handler with the match link.
        GwNetMgr.ListenClose(OnLostConnect);
        GwNetMgr.RegHandler<GWHeartBeat>((int)MsgType.GWHeartBeat, OnGWHeratBeat);
        GwNetMgr.RegHandler<RetGWLoginToc>((int)MsgType.ReqGWLogin, OnGWLogin);
        GwNetMgr.RegHandler<m_kicked_out_toc>((int)MsgType.m_kicked_out, KickedOut);
    }

    #region update

    private void NetUpdate()
    {
        // After a deliberate disconnect the gateway is neither pumped nor checked, so no
        // lost-connection box appears.
        if(GwNetMgr.IsManualDisconnect) { return; }
        // Pumps gateway messages before the checks, so a heartbeat reply that arrived this frame
        // clears the waiting flag before SendHeartPack looks at it.
        GwNetMgr.Update();
        LostCheck();
        SendHeartPack();
    }

    public void OnApplicationPause(bool paused)
    {
        // Only the resume case does any work. It clears the ping history; a dropped gateway then
        // starts a full relogin, while a live one gets new heartbeat timing and an immediate
        // heartbeat check.
        Debuger.Log("----******  OnApplicationPause RequestGWAddr " + paused, LogColor.purple);
        if (paused)
        {
            Debuger.Log("程序进入后台时 RequestGWAddr " + paused, LogColor.green);
        }
        else
        {
            ResetPing();
            if (!GwNetMgr.IsConnected)
            {
                Debuger.Log("**********  程序从后台进入前台时 网关已经断开****** " + paused, LogColor.red);
                Singleton<UIManager>.Instance.MsgUI.HideLoading();
                LoseConnectionEvent();
            }
            else
            {
                Debuger.Log("**********  程序从后台进入前台时 网关-------Ok ****** ", LogColor.green);
                Debuger.Log("**********  ******  NetReqGWLoginManager.CurrentGWState  " + GWNetManager.CurrentGWState, LogColor.green);
                GwNetMgr.ResetHeartPacketInfo();
                SendHeartPack();
            }
        }
    }

    private void LostCheck()
    {
        // Takes a sample about once per second of frame time and compares it with wall-clock time.
        // Frames stop while the app is suspended, so a suspend shows up as a large gap. Example:
        // after a 90 s suspend the next sample sees about 91 s, which exceeds SleepWaitTime (60),
        // and the box appears if the gateway still reports connected at LOGIN_PENDING or later.
        if (currentTime > 1)
        {
            double nowSeconds = (DateTime.Now - cutTime).TotalSeconds;
            if (GWNetManager.CurrentGWState >= GWLoginState.LOGIN_PENDING && GwNetMgr.IsConnected && nowSeconds > SleepWaitTime)
            {
                Debuger.Log(nowSeconds + "LostCheck 程序从后台进入前台时 超过   Destory  " + SleepWaitTime, LogColor.green);
                Singleton<UIManager>.Instance.MsgUI.HideLoading();
                UIMessageBox.ShowBox("网络已断开,请重新连接!", "网络连接错误", LoseConnectionEvent);
            }
            // Resetting both values starts the next one-second window.
            cutTime = DateTime.Now;
            currentTime = 0f;
        }
        currentTime += Time.deltaTime;
    }

    public void SendHeartPack()
    {
        // Works only after the gateway login has finished (state LOGIN_OK or later) and while the
        // socket is up; GWLoginState values are compared by their order.
        if (GWNetManager.CurrentGWState >= GWLoginState.LOGIN_OK)
        {
            if (!GwNetMgr.IsConnected) { return; }
            if (GwNetMgr.IsWaitingForHeartPacketBack)
            {
                // If a heartbeat is outstanding for more than half of GWNetManager.HeartPackTime,
                // the link is treated as dead. For example, a HeartPackTime of 10 allows 5 seconds
                // after LastSendHeartPacketTime.
                float waitSeconds = Time.realtimeSinceStartup - GwNetMgr.LastSendHeartPacketTime;
                if (waitSeconds > (GWNetManager.HeartPackTime * 0.5f))
                {
                    Debuger.Log("---->> 心跳过期  Time.realtimeSinceStartup  " + Time.realtimeSinceStartup +
                            " GwNetMgr.SendHeartTime : " + GwNetMgr.LastSendHeartPacketTime, LogColor.green);
                    GwNetMgr.Disconnect(false);
                    Singleton<UIManager>.Instance.MsgUI.HideLoading();
                    UIMessageBox.ShowBox("网络已断开,请重新连接!", "网络连接错误", LoseConnectionEvent);
                    // Clearing the flag after disconnecting keeps the same timeout from firing
                    // again on later frames.
                    GwNetMgr.IsWaitingForHeartPacketBack = false;
                }
            }
            else if ((Time.realtimeSinceStartup >= GwNetMgr.NextSendHeartPacketTime))
            {
                // When the next send time is reached, this records the time, calls
                // SetSendHeartTime and sets the waiting flag; OnGWHeratBeat clears the flag when
                // the answer arrives.
                GwNetMgr.LastSendHeartPacketTime = Time.realtimeSinceStartup;
                GwNetMgr.SetSendHeartTime();
                GwNetMgr.IsWaitingForHeartPacketBack = true;
            }
        }
    }

    #endregion

    private void OnLostConnect()
    {
        // Reacts only after the gateway login has finished, and only once per connection; the next
        // RequestGWNetAddr clears isLostConnect.
        if (!isLostConnect && GWNetManager.CurrentGWState >= GWLoginState.LOGIN_OK)
        {
            Debuger.Log("**********当本地网络断开 have Disconnect ", LogColor.purple);
            Singleton<UIManager>.Instance.MsgUI.HideLoading();
            UIMessageBox.ShowBox("网络已断开,请重新连接!", "网络连接错误", LoseConnectionEvent);
            isLostConnect = true;
            LinkCount++;
        }
    }

    /// <summary>
    /// The gateway disconnect boxes and the resume check end here, and all of them run the full
    /// ReLogin.
    /// </summary>
    public void LoseConnectionEvent()
    {
        ReLogin();
    }

    /// <summary>
    /// Works like connectChatTime but for the gateway: at most six connect attempts, and the count
    /// resets on success.
    /// </summary>
    private int connectGatewayTime = 0;

    /// <summary>
    /// One-slot callback that OnGWLogin runs once when RetCode is 0 and then clears.
    /// </summary>
    private Action onLoginOk;

    public void SendReqGWLogin(Action loginOk)
    {
        // Sends the stored nickname and Login1Key; OnGWLogin handles the reply and runs the
        // callback stored below.
        ReqGWLoginTos msg = new ReqGWLoginTos();
        msg.Name = Singleton<PlayerSetting>.Instance.NickName;
        msg.Key = Singleton<GameData>.Instance.Login1Key;
        GwNetMgr.Send((int)MsgType.ReqGWLogin, msg);
        onLoginOk = loginOk;
    }

    private void OnGWHeratBeat(GWHeartBeat get)
    {
        GwNetMgr.IsWaitingForHeartPacketBack = false;
        // Besides answering the heartbeat, each reply carries the server time, which keeps
        // GameData's clock in step.
        Singleton<GameData>.Instance.SetSeverTime(get.server_time);
    }

    private void OnGWLogin(RetGWLoginToc get)
    {
        // On RetCode 0 the callback runs once and cutTime is reset, so LostCheck measures from now
        // and not from before the login. Any other code is shown as a tip.
        if (get.RetCode == 0)
        {
            if (onLoginOk != null)
            {
                onLoginOk();
                onLoginOk = null;
            }
            cutTime = System.DateTime.Now;
        }
        else
        {
            Debuger.Log("OnGWLogin failure" + get.RetCode);
            Singleton<UIManager>.Instance.ShowTip(get.RetCode);
        }
    }
    #endregion

    #region Login

    public void Init()
    {
        // The SDK hookup happens only in agent builds. The Init calls then register handlers on
        // the match, gateway and chat managers, and the last line sends Unity log errors to
        // HandleLog.
        if (GlobalCfg.IsAgent)
        {
            FNSdkInit();
        }
        InitLogin();
        InitMatch();
        InitSystem();
        InitGameCenter();
        InitGWLoginNet();
        InitMic();
        InitTeamMatch();
        InitChat();
        Application.logMessageReceived += HandleLog;
    }

    private void HandleLog(string condition, string stackTrace, LogType type)
    {
        // Reports only errors and exceptions, and at most one per hour. errorDate starts at
        // construction time, so the first error is sent and pushes the limit an hour ahead.
        // Example: an error at 10:00 is sent, one at 10:30 is dropped, one at 11:01 is sent.
        if (type == LogType.Error || type == LogType.Exception)
        {
            if (errorDate > DateTime.Now)
                return;
            errorDate = DateTime.Now.AddHours(1);
            // Every connection other than carrier data, including no connection, is labelled
            // "wifi".
            String net = Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ? "3G" : "wifi";
            String net2 = "平台ID：" + GlobalCfg.AgentID + " 客户端版本：" + GlobalCfg.Version + " 操作系统：" + Application.platform + " 机型:" + SystemInfo.deviceModel + " 联网方式:" + net;
            String error = "错误情况：" + condition + " 错误堆栈：" + stackTrace;
            HttpManager.Instance.httpRequest<RetErrorMsg>(HttpManager.HttpMsgURL, (int)MsgType.LogError, SendClientError,
                    "date", DateTime.Now.ToShortDateString(),
                    "u", Singleton<GameData>.Instance.RoleId,
                    "t", net2,
                    "errormsg", error);
        }
    }
    /// <summary>
    /// Only a positive RetCode is shown to the player; a successful report stays silent.
    /// </summary>
    private void SendClientError(RetErrorMsg err)
    {
        if (err != null && err.RetCode > 0)
        {
            Singleton<UIManager>.Instance.ShowErrTip(err);
        }
    }

    public void Update()
    {
        NetUpdate();
    }

    /// <summary>
    /// Splits the packet header from the body. If the id is RetErrorCode the body is decoded into
    /// error, if it matches msg_type it is decoded into t, and any other id leaves both at their
    /// defaults. Null or empty input also leaves both at their defaults.
    /// </summary>
    private void DeserializeProtoBuf<T>(byte[] bytes, MsgType msg_type, out T t, out RetErrorMsg error)
    {
        t = default(T);
        error = null;
        if (bytes == null || bytes.Length == 0)
        {
            Debuger.Log("----->>> DeserializeProtoBuf bytes error  msg_type " + msg_type, LogColor.red);
            return;
        }
        int msg_id;
        byte[] realData;
        NetUtil.ParseHeader(bytes, out msg_id, out realData);
        using (MemoryStream stream = new MemoryStream(realData))
        {
            if (msg_id == (int)(MsgType.RetErrorCode))
            {
                error = ProtoBuf.Serializer.Deserialize<RetErrorMsg>(stream);
            }
            else if (msg_id == (int)(msg_type))
            {
                t = ProtoBuf.Serializer.Deserialize<T>(stream);
            }
        }
    }

    /// <summary>
    /// Set through SetSelectRoleJob and sent as select_role in the match login built by
    /// onConnectedRet.
    /// </summary>
    public SelectRole CurrentSelectRoleJob { get; private set; }

    public void SetSelectRoleJob(SelectRole e)
    {
        CurrentSelectRoleJob = e;
    }

    private List<int> curSelectSkillList;
    public List<int> CurrentSelectSkillList
    {
        get
        {
            // Creates an empty list on first read and logs every entry on each read. The setter is
            // empty, so SetSelecSkillList is the only way to replace the list, and it stores the
            // caller's list object itself.
            if (curSelectSkillList == null)
                curSelectSkillList = new List<int>();

            for (int i = 0; i < curSelectSkillList.Count; i++)
            {
                Debuger.Log("---->>当前选择的技能 " + i + " :  " + curSelectSkillList[i]);
            }
            return curSelectSkillList;
        }
        private set { }
    }
    public void SetSelecSkillList(List<int> list)
    {
        curSelectSkillList = list;
    }

    protected void InitLogin()
    {
        // The match server's reply to m_login_tos is handled by onLoginToc.
        netMgr.RegHandler<m_login_toc>((int)MsgType.Login, onLoginToc);
    }

    #region 获取登陆随机服务器  service 自动分配主服务器 登陆...http  card get

    /// <summary>
    /// 登陆 获取登陆服务器列表
    /// </summary>
    public void Login_1()
    {
        // Sends the first HTTP login: the stored account and password, version, device id,
        // platform and a sign, plus the agent fields that LoginComplete filled in. The reply goes
        // to LoginOK.
        Debuger.Log("自动登陆中:  ", LogColor.green);
        string pt = ((int)MsgType.Login).ToString();
        string a = Singleton<PlayerSetting>.Instance.Account;
        string p = Singleton<PlayerSetting>.Instance.Pwd;
        string ver = GameCfg.GameConfig.Version;
        string dev = SystemInfo.deviceUniqueIdentifier;
        string device = MatchUtil.GetPlatform();
        string r = "0";
        // The sign input is the plain concatenation of message type, account, version, device id,
        // device kind and MD5Key, passed through GameUtil.EnycptData; changing any part or its
        // order changes sign.
        string st = pt + a + ver + dev + device + MD5Key;
        string sign = GameUtil.EnycptData(System.Text.Encoding.ASCII.GetBytes(st));
        bool BisAgent = GlobalCfg.IsAgent;
        Debuger.Log("---->>> isAgent " + BisAgent);
        // debug is "0" in agent builds and "1" otherwise.
        string debug = BisAgent ? "0" : "1";
        Debuger.Log("---->>> debug " + debug);
        HttpManager.Instance.httpRequest<RetLoginMsg, RetErrorMsg>(
            HttpManager.HttpMsgURL,
            (int)MsgType.Login, LoginOK,
             "c", pt, 'a', a, 'p', p, "ver", ver, "dev", dev, "device", device, "r", r,
            "sign", sign, "platform_id", GlobalCfg.AgentID,
            "debug", debug,
        "name", mGameData.Agent_Uname,
        "uid", mGameData.Agent_UID,
        "ext", mGameData.Agent_ext,
        "verifyToken", mGameData.Agent_verifyToken,
        "msg", mGameData.Agent_Msg
            );
    }

    private void LoginOK(RetLoginMsg msg, RetErrorMsg err)
    {
        // For an error, only a positive RetCode opens a box, and that box offers ReLogin. A reply
        // with neither a body nor an error returns without any message.
        if (err != null || msg == null)
        {
            if (err != null)
            {
                Debuger.Log("Login1 ErrCode:" + err.RetCode);
                if (err.RetCode > 0)
                {
                    UIMessageBox.ShowBox(ConfigManager.GetErrMsgById((int)err.RetCode) + "，请检测网络后重试!", "连接错误", ReLogin);
                }
            }
            return;
        }
        Login1Msg = msg;
        // The account and password returned by the server replace the stored ones, so later logins
        // send the values the server gave.
        Singleton<PlayerSetting>.Instance.Account = msg.Account;
        Singleton<GameData>.Instance.NewAccount = msg.NewAccount;
        UILogin loginUI = Singleton<UIManager>.Instance.GetUI<UILogin>();
        if (loginUI != null)
        {
            loginUI.SetUserName();
        }
        Singleton<GameData>.Instance.SeasonEndInfo = msg.season_end_info;
        Singleton<GameData>.Instance.RoleId = msg.Id;
        Singleton<GameData>.Instance.SetSeverTime(msg.server_time);

        PlayerPrefsWithAccount.AfterLogin(msg.Account);
        Singleton<PlayerSetting>.Instance.Pwd = msg.Password;
        Singleton<GameData>.Instance.Login1Key = msg.Key;
        Singleton<GameData>.Instance.NewGuideIndex = msg.guideId;
        // Stores each role's level by its pos; a null player list is only logged.
        if (msg.Players == null)
        {
            Debuger.Log("---->> msg players == null ", LogColor.red);
        }
        else
        {
            List<RetLoginMsg.m_role_data_item> retPlayers = msg.Players;
            int pCount = retPlayers.Count;
            for (int i = 0; i < pCount; i++)
            {
                Singleton<GameData>.Instance.SetUserJobLevel(retPlayers[i].pos, retPlayers[i].level);
            }
        }
        // SDK logging comes first, then the gateway address request, which continues the login
        // chain.
        Login_1EndLog();
        RequestGWNetAddr();
    }

    private void Login_1EndLog()
    {
        // Only in agent builds: reports login, server choice and game entry to the SDK, and
        // reports role creation only for a newbie. servername is "server" followed by ServerID, so
        // ID 3 gives "server3".
        if (GlobalCfg.IsAgent)
        {
            FNSdk.Instance().LogLoginFinish(mGameData.Agent_UID);
            string level = Singleton<MatchData>.Instance.level.ToString();
            string serverid = mGameData.ServerID.ToString();
            string servername = "server" + mGameData.ServerID;
            FNSdk.Instance().LogSelectServer(level, GlobalCfg.AgentID.ToString(), serverid);
            FNSdk.Instance().LogEnterGame(Login1Msg.Account, Login1Msg.Account, level, serverid, "server" + serverid);
            if (Login1Msg.IsNewbie)
            {
                FNSdk.Instance().LogCreateRole(Login1Msg.Account, Login1Msg.Account, serverid, servername);
                FNSdk.Instance().LogRoleLevel("1", serverid);
            }
        }
    }

    private int retLastLoginGSInfo_times = 0;
    public void RetLastLoginGSInfo()
    {
        // Asks over HTTP for the game server of the player's last session; OnH_RetLastLoginGSInfo
        // decides between rejoining that match and showing role choice.
        Debuger.Log(" +++++++++++++++   RetLastLoginGSInfo  获取上次登录的gameserver服务器地址  ", LogColor.green);
        Singleton<UIManager>.Instance.MsgUI.ShowLoading("连接比赛网关");
        retLastLoginGSInfo_times++;
        HttpManager.Instance.httpRequest<
                RetLastLoginGSInfo, RetErrorMsg>(
             HttpManager.HttpMsgURL,
             (int)MsgType.RetLastLoginGSInfo, OnH_RetLastLoginGSInfo,
             'u', Singleton<GameData>.Instance.RoleId,
             "key", Singleton<GameData>.Instance.Login1Key);
    }

    private void OnH_RetLastLoginGSInfo(RetLastLoginGSInfo msg, RetErrorMsg err)
    {
        // Closes the loading box first. An error shows the reconnect box but does not return, so a
        // body in the same reply is still handled.
        Singleton<UIManager>.Instance.MsgUI.HideLoading();
        if (err != null)
        {
            string showTex = ConfigManager.GetErrMsgById((int)err.RetCode) + "，请检查网络状态后重试！";
            ShowReLogin_1UI(showTex);
        }
        if (msg != null)
        {
            Debuger.Log("***********  OnH_RetLastLoginGSInfo   获取上次登录的gameserver服务器地址 msg.flag   " + msg.flag + "  msg.job  " + msg.job, LogColor.green);
            // Only Team3v3 and Team4v4 count as team modes; every other mode takes the else branch
            // below.
            bool isTeam = msg.game_mode == GameMode.Team3v3 || msg.game_mode == GameMode.Team4v4;
            if (isTeam)
            {
                // A non-zero flag with a team id above 0 rejoins the team match: login2Data is
                // filled the same way OnTeamStartGame fills it, and GoMatchAndConnect reconnects.
                if (msg.flag != 0 && msg.team_id > 0)
                {
                    Singleton<GameData>.Instance.SetLastLoginFlagType(msg.flag);
                    login2Data = new JsonObject();
                    login2Data["Address"] = msg.addr;
                    login2Data["Key"] = Singleton<GameData>.Instance.Login1Key;
                    MatchData.CurrentMode = GameMode.Team3v3;
                    Singleton<GameData>.Instance.teamID = msg.team_id;
                    Singleton<GameData>.Instance.matchTeamDismiss = true;
                    Debuger.Log("---->>RetLastLoginGSInfo  isTeam ************* " + msg.scene_id, LogColor.purple);
                    Singleton<MatchData>.Instance.SetMatchSceneId(msg.scene_id);
                    GoMatchAndConnect();
                }
                else
                {
                    // No match to rejoin: clears the flag, then joins team matching if it is
                    // active, otherwise opens role choice.
                    Singleton<GameData>.Instance.SetLastLoginFlagType(0);
                    if (Singleton<GameData>.Instance.isTeamMatch)
                    {
                        SendTeamJoin();
                    }
                    else
                    {
                        Singleton<UIManager>.Instance.OpenUI<UIRoleChoose>();
                    }
                }
            }
            else
            {
                // A last match played with another job than the one now selected is dropped by
                // clearing the flag.
                if (msg.flag != 0 && Singleton<PlayerSetting>.Instance.SelectRoleJob != msg.job)
                {
                    Singleton<GameData>.Instance.SetLastLoginFlagType(0);
                    if (Singleton<GameData>.Instance.isTeamMatch)
                    {
                        SendTeamJoin();
                    }
                    else
                    {
                        Singleton<UIManager>.Instance.OpenUI<UIRoleChoose>();
                    }
                }
                else
                {
                    Singleton<GameData>.Instance.SetLastLoginFlagType(msg.flag);
                    // Flag 0 goes to team join or role choice. A non-zero flag is kept, team
                    // matching is switched off and role choice opens.
                    if (msg.flag == 0)
                    {
                        if (Singleton<GameData>.Instance.isTeamMatch)
                        {
                            SendTeamJoin();
                        }
                        else
                        {
                            Singleton<UIManager>.Instance.OpenUI<UIRoleChoose>();
                        }
                    }
                    else
                    {
                        Singleton<GameData>.Instance.isTeamMatch = false;
                        Singleton<UIManager>.Instance.OpenUI<UIRoleChoose>();
                    }
                }
            }
        }
    }

    #endregion

    #region 登陆比赛服务器

    public void Login_2()
    {
        // Requires a live gateway. Without one it shows the reconnect box and, when
        // NeedContinueGame is set, also opens the login main UI.
        if (!GwNetMgr.IsConnected)
        {
            Debuger.Log("----->>>  !!!Login_2   *******  网关断开,请重新连接!");
            string showTex = "网关断开,请重新连接!";
            ShowReLogin_1UI(showTex);
            if (Singleton<GameData>.Instance.NeedContinueGame)
            {
                Singleton<UIManager>.Instance.OpenMain<UILogin>();
            }
            return;
        }
        // If no first login is stored, it runs SDKLogin with ContinueLogin2 set, so OnGWNetLoginOk
        // later resumes with RetLastLoginGSInfo. Otherwise it builds the match login request now.
        if (Login1Msg == null || string.IsNullOrEmpty(Login1Msg.Account) || !GwNetMgr.IsConnected)
        {
            ContinueLogin2 = true;
            SDKLogin();
        }
        else
        {
            OnLogin_2();
        }
    }

    private void OnLogin_2()
    {
        string a = Login1Msg.Account; //登录名
        string p = Login1Msg.Password;
        string ver = GameCfg.GameConfig.Version; //客户端版本号
        string dev = SystemInfo.deviceUniqueIdentifier;//机器码
        string device = (Application.platform == RuntimePlatform.IPhonePlayer) ? "ios" : "android";//设备类型
        string model = "0"; //机型，Android专用字段
        string oid = string.Empty; //OPPO OID，Android专用字段
        string ticket = string.Empty;//渠道newAccount，Android专用字段
        // Unlike Login_1, this sign input has no message type in front: account, version, device
        // id, device kind and MD5Key.
        string st = a + ver + dev + device + MD5Key;
        string sign = GameUtil.EnycptData(System.Text.Encoding.ASCII.GetBytes(st));
        // The form is posted to ServerIP:ServerPORT followed by "/login", and the key field
        // carries Login1Key.
        login_2_httpsrv = GlobalCfg.ServerIP + ":" + GlobalCfg.ServerPORT + FORM_LOGIN;
        login_2_form = new WWWForm();
        login_2_form.AddField("a", a);
        login_2_form.AddField("p", p);
        login_2_form.AddField("ver", ver);
        login_2_form.AddField("dev", dev);
        login_2_form.AddField("device", device);
        login_2_form.AddField("model", model);
        login_2_form.AddField("oid", oid);
        login_2_form.AddField("ticket", ticket);
        login_2_form.AddField("sign", sign);
        login_2_form.AddField("key", Singleton<GameData>.Instance.Login1Key);
        GameUtil.AddSystemInfo(login_2_form);
        H_Login_2();
    }


    #region Params
    private string login_2_httpsrv;
    private WWWForm login_2_form;
    /// <summary>
    /// Holds "Address" ("host:port") and "Key" for the match server. It is filled from the /login
    /// JSON, by OnTeamStartGame or by OnH_RetLastLoginGSInfo, and EnterMatchSceneOK reads it.
    /// </summary>
    public JsonObject login2Data;
    /// <summary>
    /// Copied from login2Data["Key"] in EnterMatchSceneOK and sent in m_login_tos; it keeps its old
    /// value when login2Data has no Key.
    /// </summary>
    public string loginkey;
    /// <summary>
    /// Appended as the last part of every sign input in this class.
    /// </summary>
    private string MD5Key = "YOUR_SIGN_KEY";
    private string FORM_MSG = "/msg";
    private string FORM_LOGIN = "/login";

    /// <summary>
    /// The pending delayed scene load, kept so a new GoMatchAndConnect can stop it before starting
    /// another.
    /// </summary>
    private IEnumerator DelayGoMatchCoroutine;

    /// <summary>
    /// Any value other than Default makes onConnectedRet log in as Tutorial, and makes onCut skip
    /// the goal cutscene.
    /// </summary>
    public GameModeDetail gameModeDetail = GameModeDetail.Default;

    #endregion



    /// <summary>
    /// 连接服务器
    /// </summary>
    private void H_Login_2()
    {
        // Queues the form request on HttpManager with separate success and error handlers, then
        // shows the match loading UI.
        HttpManager.Request h = new HttpManager.Request(login_2_httpsrv,
            new HttpManager.HttpDelegate(OnH_Login_2),
            new HttpManager.HttpErrorDelegate(OnH_Login_2_Error),
            login_2_form);
        HttpManager.Instance.Push(h);
        UIMatchLoading login_6UI = Singleton<UIManager>.Instance.OpenUI<UIMatchLoading>();
        login_6UI.ProgressMsg = "连接比赛网关";
    }

    private void OnH_Login_2(WWW www)
    {
        // A transport error closes the loading UI and shows a timeout tip before any JSON is read.
        if (!string.IsNullOrEmpty(www.error))
        {
            Singleton<UIManager>.Instance.CloseUI<UIMatchLoading>();
            Singleton<UIManager>.Instance.ShowTip("OnH_Login_2 连接超时 ");
            return;
        }
        login2Data =
            (JsonObject)SimpleJson.SimpleJson.DeserializeObject<JsonObject>(www.text);
        // SceneID is optional; when present its text is parsed as an int scene id.
        if (login2Data.ContainsKey("SceneID"))
        {
            Singleton<MatchData>.Instance.SetMatchSceneId(int.Parse(login2Data["SceneID"].ToString()));
        }
        // A "Key" field marks success. The log line reads positions 0 to 3, so a success reply
        // needs at least four fields. The mode is set to Free3v3 and the match entry starts.
        if (login2Data.ContainsKey("Key"))
        {
            Debuger.Log("Login2 Sucess: 0 " + login2Data[0] + " 1  " + login2Data[1] + "2  " + login2Data[2] + " 3 " + login2Data[3]);
            MatchData.CurrentMode = GameMode.Free3v3;
            Singleton<UIManager>.Instance.MsgUI.HideLoading();
            GoMatchAndConnect();
        }
        else
        {
            // Otherwise position 0 holds the error code, compared as text. For "2" a version box
            // is shown. For "68" with at least three fields, positions 1 and 2 must be numbers and
            // are passed to ShowUserMatchState; if either is not a number the method returns at
            // once.
            string ErrCode = login2Data[0].ToString();
            if (ErrCode == "2")
            {
                UIMessageBox.ShowBox("当前客户端版本过低，请退出游戏重进", "系统通知");
            }
            else if (ErrCode == "68")
            {
                if (login2Data.Count >= 3)
                {
                    if (!GameUtil.CheckIsNumber(login2Data[1].ToString())) { return; }
                    if (!GameUtil.CheckIsNumber(login2Data[2].ToString())) { return; }
                    int startTime = int.Parse(login2Data[1].ToString());
                    int endTime = int.Parse(login2Data[2].ToString());
                    Singleton<UIManager>.Instance.MsgUI.HideLoading();
                    GameUtil.ShowUserMatchState(startTime, endTime);
                }
            }
            else
            {
                Debuger.Log("Login2 ErrCode:" + ErrCode, LogColor.red);
                string showTex = "登陆错误,请重新连接!";
                ShowReLogin_1UI(showTex);
            }
            // Every error path that gets this far closes the loading UI.
            Singleton<UIManager>.Instance.CloseUI<UIMatchLoading>();
        }
    }

    private void OnH_Login_2_Error(string error)
    {
        // A failed request logs the error and offers the reconnect box.
        Debuger.Log("登陆错误：" + error);
        string showTex = "房间登陆错误,请检查网络状态!";
        ShowReLogin_1UI(showTex);
    }


    #endregion
    #region 连接网关服务器

    /// <summary>
    /// 连接网关服务器
    /// </summary>
    public void RequestGWNetAddr()
    {
        // Drops the gateway before fetching a new address and requires Login1Key. It clears
        // isLostConnect so a drop on the new connection is reported again.
        GwNetMgr.Disconnect(true);
        if (string.IsNullOrEmpty(Singleton<GameData>.Instance.Login1Key))
        {
            Debuger.Log("---->>!!!!!!!! ********  RequestGWAddr  获取网关服务器地址 Login1Key error   ", LogColor.red);
            string showTex = "获取网关服务器地址错误，请重新连接!";
            ShowReLogin_1UI(showTex);
            return;
        }
        isLostConnect = false;
        string pt = ((int)MsgType.RetGWAddr).ToString();
        string a = Singleton<PlayerSetting>.Instance.Account;
        HttpManager.Instance.httpRequest<RetGWAddr,
            RetErrorMsg>(HttpManager.HttpMsgURL, (int)MsgType.RetGWAddr, H_OnGwNet,
           "c", pt, 'a', a, "key", Singleton<GameData>.Instance.Login1Key);
    }

    /// <summary>
    /// Tcp no wait  has heartbeatpack
    /// 断线 通过http 重新获取proxy地址 重新连接
    /// </summary>
    private void H_OnGwNet(RetGWAddr msg, RetErrorMsg error)
    {
        // Works like H_OnChatNet: an error shows the box but does not return, and the address must
        // be "host:port".
        if (error != null)
        {
            Debuger.Log("网关链接错误 RequestGWAddr ErrCode:" + error.RetCode, LogColor.red);
            string showTex = "网关链接错误，请重新连接!";
            ShowReLogin_1UI(showTex);
        }
        if (msg != null)
        {
            string ad = msg.Address;
            if (!ad.Contains(":")) { return; }
            string[] strings = ad.Split(':');
            GwNetMgr.SetIp(strings[0]);
            GwNetMgr.SetPort(int.Parse(strings[1]));
            Debuger.Log("获取网关服务器地址 success ...ad " + ad, LogColor.green);
            // CONNECT_PENDING sits below LOGIN_PENDING and LOGIN_OK in the state order, so
            // LostCheck and SendHeartPack ignore the link until its login moves it on.
            GwNetMgr.SetGWState(GWLoginState.CONNECT_PENDING);
            GwNetMgr.Connect(OnConnectedGWNetAddr);
        }
    }
    /// <summary>
    /// Tcp no wait  has heartbeatpack
    /// 断线 通过http 重新获取proxy地址 重新连接
    /// </summary>
    private void OnConnectedGWNetAddr(bool isConnected)
    {
        if (isConnected)
        {
            // On connect, sends the gateway login with OnGWNetLoginOk as its one-slot callback and
            // resets the retry count.
            GameModule.Instance.SendReqGWLogin(OnGWNetLoginOk);
            connectGatewayTime = 0;
        }
        else
        {
            Debuger.Log("连接网关服务器失败.    ERROR..**********", LogColor.red);
            connectGatewayTime++;
            if (connectGatewayTime <= 5)
            {
                Debuger.Log("连接网关服务器失败.    ERROR..**********" + " connectGatewayTime " + connectGatewayTime, LogColor.red);
                // Reconnects to the same host and port; after the sixth failure the timeout box is
                // shown instead.
                GwNetMgr.Connect(OnConnectedGWNetAddr);
                return;
            }
            string showTex = "连接网关服务器超时";
            ShowReLogin_1UI(showTex);
        }
    }

    private void OnGWNetLoginOk()
    {
        Singleton<UIManager>.Instance.MsgUI.HideLoading();
        // Setting LOGIN_OK enables heartbeats and lost-connection prompts. The order that follows
        // is chat address, the optional resume of Login_2, then the player's own detail info.
        GwNetMgr.SetGWState(GWLoginState.LOGIN_OK);
        GwNetMgr.ResetHeartPacketInfo();
        RequestChatAddr();
        if (ContinueLogin2)
        {
            Debuger.Log("  OnGWLoginOk   ContinueLogin2", LogColor.green);
            ContinueLogin2 = false;
            RetLastLoginGSInfo();
        }
        RequestDetailInfo(Singleton<GameData>.Instance.RoleId, () =>
        {
            // Runs after OnDetailInfoCall has stored SelfDetailInfo, so its RoleId is available
            // for the honor request.
            GameModule.Instance.RequestHonorList(Singleton<GameData>.Instance.SelfDetailInfo.RoleId);
            GameModule.Instance.RequestCheckSeason();
            UILogin.Instance.UpdateUI();
        });
    }

    #endregion


    #region 进入比赛场景

    public void GoMatchAndConnect()
    {
        // Stops a delay that is still pending, so only the latest call loads the scene, two
        // seconds after that call.
        UIMatchLoading login_6UI = Singleton<UIManager>.Instance.OpenUI<UIMatchLoading>();
        login_6UI.ProgressMsg = "正在进入游戏";
        if (DelayGoMatchCoroutine != null)
        {
            GameCenter.instance.StopCoroutine(DelayGoMatchCoroutine);
        }
        DelayGoMatchCoroutine = DelayGoMatch();
        GameCenter.instance.StartCoroutine(DelayGoMatchCoroutine);
    }

    IEnumerator DelayGoMatch()
    {
        yield return new WaitForSeconds(2);
        DelayGoMatchCoroutine = null;
        // The completion callback is set before GoMatch so that SceneMgr calls EnterMatchSceneOK
        // when the match scene is ready.
        Singleton<SceneMgr>.Instance.onEnterMatchOK = EnterMatchSceneOK;
        Singleton<SceneMgr>.Instance.GoMatch();
    }

    private bool inConnentedRet = false;

    public bool isWindow;

    public void EnterMatchSceneOK()
    {
        // Drops any earlier match connection, then splits login2Data["Address"]; "abc:7000" gives
        // host "abc" and port 7000. login2Data must have been filled before this runs.
        TSingleton<Game.NetManager>.Instance.Disconnect();
        string[] wss = login2Data["Address"].ToString().Split(':');
        if (login2Data.ContainsKey("Key"))
        {
            loginkey = login2Data["Key"].ToString();
        }
        Singleton<MatchData>.Instance.IP = login2Data["Address"].ToString();

        string chos = wss[0];
        int outPort = int.Parse(wss[1]);
        // The new-guide check is skipped when isWindow is set.
        if (!GameModule.Instance.isWindow)
        {
            NewGuideMgr.Instance.CheckNewGuideFinish();
        }
        inConnentedRet = false;
        Debuger.Log("------>>>--------  ************ 正在连接比赛服务器 NetManager.Instance.Connect " + TSingleton<Game.NetManager>.Instance.IsConnected);
        TSingleton<Game.NetManager>.Instance.Connect(chos, outPort, onConnectedRet);

        UIMatchLoading login_6UI = Singleton<UIManager>.Instance.GetUI<UIMatchLoading>();
        login_6UI.ProgressMsg = "正在连接比赛服务器";
        // Shows the connecting stage with a countdown of 10 on the loading UI opened by
        // GoMatchAndConnect.
        login_6UI.StartCountdown(10);
    }

    private void onConnectedRet(bool isConnected)
    {
        // Builds the login to the match server: team id, nickname, loginkey and scene id, then
        // mode, role and skills.
        inConnentedRet = isConnected;
        Debuger.Log("------>>>  ************ 连接比赛服务器成功后，发送登陆请求服务器分配房间 " + isConnected);
        if (isConnected)
        {
            m_login_tos login = new m_login_tos();
            login.team_id = Singleton<GameData>.Instance.teamID;
            login.name = Singleton<PlayerSetting>.Instance.NickName;
            login.key = loginkey;
            login.scene_id = Singleton<MatchData>.Instance.MatchSceneId;

            // A non-Default gameModeDetail forces CurrentMode to Tutorial before the mode is
            // written into the login.
            if (gameModeDetail != GameModeDetail.Default)
            {
                UnityEngine.Debug.LogWarning("教学模式:" + gameModeDetail);
                MatchData.CurrentMode = GameMode.Tutorial;
            }
            else
            {
                UnityEngine.Debug.LogWarning("比赛模式:" + gameModeDetail);
            }
            login.game_mode = MatchData.CurrentMode;
            login.game_mode_detail = gameModeDetail;

            login.select_role = CurrentSelectRoleJob;
            // Reads through the CurrentSelectSkillList getter, which creates an empty list if none
            // was set.
            login.skill_list.AddRange(CurrentSelectSkillList);
            UnityNetwork.NetPacketSend packet = new UnityNetwork.NetPacketSend((int)MsgType.Login, login);
            byte[] buffer = UnityNetwork.MessageParse.Write(packet);

            // A null buffer from MessageParse.Write is treated like a failed connect: the loading
            // UI closes and the reconnect box opens.
            if (buffer != null)
            {
                TSingleton<Game.NetManager>.Instance.Send(buffer);
            }
            else
            {
                Singleton<UIManager>.Instance.CloseUI<UIMatchLoading>();
                Debuger.Log("请求进入比赛  失败", LogColor.green);
                string showTex = "进入比赛失败，请重试!";
                ShowReLogin_1UI(showTex);
            }
        }
        else
        {
            Singleton<UIManager>.Instance.CloseUI<UIMatchLoading>();
            UnityEngine.Debug.LogWarning("Connect Failed");
            string showTex = "进入比赛失败，请重试!";
            ShowReLogin_1UI(showTex);
        }
    }

    private void onLoginToc(m_login_toc get)
    {
        Debuger.Log("****************************   m_login_toc   ************************", LogColor.purple);
        // reason 58 gets its own handling: a fixed tip, then the match link is dropped and the
        // role choice and loading UIs close, with no reconnect box.
        if (get.reason == 58)
        {
            Debuger.Log(string.Format("比赛结束检测重连失败  m_login_toc {0} ", get.reason), LogColor.red);
            Singleton<UIManager>.Instance.ShowTip("比赛已结束,请开启新赛事!");
            Singleton<UIManager>.Instance.MsgUI.HideLoading();
            netMgr.Disconnect();
            Singleton<UIManager>.Instance.CloseUI<UIRoleChoose>();
            Singleton<UIManager>.Instance.CloseUI<UIMatchLoading>();
            return;
        }
        // Any other non-zero reason is looked up in ConfigManager's error text and offered as a
        // reconnect.
        if (get.reason != 0)
        {
            Debuger.Log(string.Format("onAuthKey Failed：{0}", get.reason), LogColor.red);
            string showTex = ConfigManager.GetErrMsgById(get.reason) + " 进入比赛失败，请重试! ";
            ShowReLogin_1UI(showTex);
            Singleton<UIManager>.Instance.CloseUI<UIMatchLoading>();
            return;
        }
        // On success the match data is set up first and the ping loop starts, so that the match
        // start and UI below see a live ping.
        mMatchData.InitData(get);
        StartPing();
        Singleton<MicData>.Instance.ID = get.role_id;
        // total_match_time is scaled by 1000, so 300 becomes 300000. onMiddle later sets half of
        // it and onMatchEnd the full value.
        mGameData.MatchTotalTime = get.total_match_time * 1000;
        MatchTimer.Instance.RealTime = get.cur_game_time;
        Singleton<MatchManager>.Instance.StartMatch(get);

        SendLoadingScneOk();
        Singleton<UIManager>.Instance.MsgUI.HideLoading();
        Singleton<UIManager>.Instance.OpenMain<UIMatch>();
        // The countdown shown is one less than the server's value, and a non-zero state is passed
        // as true.
        Singleton<UIManager>.Instance.GetMain<UIMatch>().StartMatch(get.count_down - 1, get.state != 0);
        Singleton<UIManager>.Instance.OpenUI<UIMatchLoading>();
    }

    private void SendLoadingScneOk()
    {
        Debuger.Log("****************************   m_ai_manage_force_tos   ************************", LogColor.purple);
        // Sent right after a successful match login, with isControll set to false.
        m_ai_manage_force_tos msg = new m_ai_manage_force_tos();
        msg.isControll = false;
        netMgr.Send((int)MsgType.m_ai_manage_force, msg);
    }


    #endregion


    #region 重登陆

    /// <summary>
    /// Starts at construction time so the first error report goes through HandleLog's hourly limit.
    /// </summary>
    private DateTime errorDate = DateTime.Now;

    /// <summary>
    /// Wall-clock gap in seconds between LostCheck samples above which a still-connected gateway
    /// counts as lost.
    /// </summary>
    private int SleepWaitTime = 60;

    private void ShowReLogin_1UI(string showTex)
    {
        // Hides loading before the box. "Reconnect" runs ReLogin, "close" hides the role choice
        // loading.
        Singleton<UIManager>.Instance.MsgUI.HideLoading();
        UIMessageBox.ShowBox(showTex, "网络连接错误", "重新连接", "关闭", ReLogin, HideChooseRoleLoading);
    }

    public void ReLogin()
    {
        // Leaves the match if one is running, or else opens the login main UI. Then it hides tips,
        // drops both the match and gateway links, restarts login through SDKLogin and closes role
        // choice.
        TSingleton<Game.NetManager>.Instance.IsReLogin = true;
        if (MatchManager.Instance.currentStatus != MatchStatus.IDLE)
        {
            MatchManager.Instance.QuitMatch(true);
        }
        else
        {
            Singleton<UIManager>.Instance.OpenMain<UILogin>();
        }

        Singleton<UIManager>.Instance.HideAllTip();
        TSingleton<Game.NetManager>.Instance.Disconnect(); 
        GwNetMgr.Disconnect(true);
        SDKLogin();
        Singleton<UIManager>.Instance.CloseUI<UIRoleChoose>();
    }
    private void HideChooseRoleLoading()
    {
        // Does nothing if the role choice UI is not open.
        UIRoleChoose login_7UI = Singleton<UIManager>.Instance.GetUI<UIRoleChoose>();
        if (login_7UI != null)
        {
            login_7UI.HideLoading();
        }
    }
    #endregion

    #endregion

    #region 比赛
    protected void InitMatch()
    {
        // Handlers for the match server's in-match messages; TriggeringEvent and ball tip handlers
        // are added separately through InitMatchTrigger.
        netMgr.RegHandler<m_entity_synchronization_event_toc>((int)MsgType.EntitySynchronizationEvent, onEntitySynchronizationEventToc);
        netMgr.RegHandler<m_entity_anim_event_toc>((int)MsgType.EntitAnimEvent, onEntityAnimEventToc);
        netMgr.RegHandler<m_adduser_toc>((int)MsgType.AddUser, onAddUser);
        netMgr.RegHandler<m_removeuser_toc>((int)MsgType.RemoveUser, onRemoveUser);
        netMgr.RegHandler<m_midfielder_toc>((int)MsgType.Midfielder, onMiddle);
        netMgr.RegHandler<m_match_end_toc>((int)MsgType.MatchEnd, onMatchEnd);
        netMgr.RegHandler<m_cutscenes_toc>((int)MsgType.Cutscenes, onCut);
        netMgr.RegHandler<m_finish_cutscenes_toc>((int)MsgType.FinishCutscenes, onCutFinish);
        netMgr.RegHandler<m_evaluation_event_toc>((int)MsgType.Evaluation, onEvaluation);
        netMgr.RegHandler<m_aimanaged_toc>((int)MsgType.AIManaged, onAIManaged);
        netMgr.RegHandler<m_system_broadcast_toc>((int)MsgType.SystemBroadcast, onSystemBoardcast);
        netMgr.RegHandler<m_kicked_out_toc>((int)MsgType.m_kicked_out, KickedOut);
        netMgr.RegHandler<m_userinput_charging_toc>((int)MsgType.m_userinput_charging, UserInputCharging);
        netMgr.RegHandler<m_userinput_charging_sync_toc>((int)MsgType.m_userinput_charging_sync, UserInputChargingSync);
        netMgr.RegHandler<m_unlock_function_toc>((int)MsgType.m_unlock_function, OnUnlockFunction);
    }

    private void onEntitySynchronizationEventToc(m_entity_synchronization_event_toc get)
    {
        // Sets the match clock to the packet's timestamp, then pairs each movement event with the
        // player at the same list index.
        MatchTimer.Instance.RealTime = get.timestamp;
        int i = 0;
        foreach (p_movement_event evt in get.movement_event_list)
        {
            MatchPlayer player = MatchPlayerManager.Instance.GetPlayer(i);
            if (player == null)
            {
                // The first missing player ends the handler, so the ball update at the end is also
                // skipped for that packet.
                return;
            }
            // The energy for index i is stored before the movement is applied to that player.
            mMatchData.UpdateEnegry(i, evt.energy);
            player.SetMovementEvent(new MovementEvent(evt, get.timestamp));
            i++;
        }
        Ball.instance.SetMovementEvent(new BallMovementEvent(get.ball_movement_event, get.timestamp));
    }
    private void onEntityAnimEventToc(m_entity_anim_event_toc get)
    {
        foreach (p_animation_event evt in get.anim_event_list)
        {
            // Players are looked up by evt.player_id; the first missing one stops the rest of the
            // list.
            MatchPlayer player = MatchPlayerManager.Instance.GetPlayer(evt.player_id);
            if (player == null)
            {
                return;
            }
            player.PlayAction(new Game.AnimationEvent(evt, get.timestamp));
        }
    }

    private void onAddUser(m_adduser_toc get)
    {
        // Messages about the local player are ignored.
        if (get.user_info.player_id == Singleton<MatchData>.Instance.SelfPlayer.player_id)
        {
            return;
        }

        MatchUtil.GenerateNPCName(get.user_info);

        // 添加新玩家后，先更新 MatchData 中的 UserInfo 表，再调用初始化新玩家的代码
        Singleton<MatchData>.Instance.UpdateUserInfo(get.user_info);

        MatchPlayer player = MatchPlayerManager.Instance.GetPlayer(get.user_info.player_id);

        PlayerAvatarData avatarData = null;
        avatarData = Singleton<AvatarResMgr>.Instance.GetAvatarData(get.user_info);

        // The job number is cast straight to PlayerPos, and the avatar is resolved from the
        // updated user info.
        player.SetInfo(get.user_info.id, get.user_info.name, (PlayerPos)get.user_info.job, get.user_info.is_npc, avatarData);

        MatchEventData evt = new MatchEventData();
        // Same event key as removal; the sign of val0 separates arrival from departure.
        evt.val0 = 1;           // 1代表进场
        evt.val1 = get.user_info.player_id;
        evt.msg0 = get.user_info.name;
        MatchEventDispatcher.Instance.TrigerEvent(MatchEventKey.NewPlayer, evt);
    }

    private void onRemoveUser(m_removeuser_toc get)
    {
        if (get.user_info.player_id == Singleton<MatchData>.Instance.SelfPlayer.player_id)
        {
            return;
        }

        MatchUtil.GenerateNPCName(get.user_info);

        Singleton<MatchData>.Instance.UpdateUserInfo(get.user_info);

        // The current name and id are read before SetInfo replaces them, so the event below
        // describes the player who left and not the replacement.
        MatchPlayer player = MatchPlayerManager.Instance.GetPlayer(get.user_info.player_id);
        string name = player.Name;
        int playerID = player.PlayerID;

        PlayerAvatarData avatarData = null;
        avatarData = Singleton<AvatarResMgr>.Instance.GetAvatarData(get.user_info);

        player.SetInfo(get.user_info.id, get.user_info.name, (PlayerPos)get.user_info.job, get.user_info.is_npc, avatarData);

        MatchEventData evt = new MatchEventData();
        evt.val0 = -1;      // -1代表退场
        evt.val1 = playerID;
        evt.msg0 = name;
        MatchEventDispatcher.Instance.TrigerEvent(MatchEventKey.NewPlayer, evt);
    }

    private void onMiddle(m_midfielder_toc get)
    {
        // Stops all players and sets the match clock to half of MatchTotalTime, then passes the
        // break countdown on in val0.
        MatchUtil.StopAllPlayer(true);
        MatchTimer.Instance.RealTime = mGameData.MatchTotalTime / 2;
        MatchEventData evt = new MatchEventData();
        evt.val0 = get.count_down;
        MatchEventDispatcher.Instance.TrigerEvent(MatchEventKey.MiddleMatch, evt);
    }

    private void onMatchEnd(m_match_end_toc get)
    {
        // The clock is set to the full MatchTotalTime so the timer shows the end of the match.
        MatchUtil.StopAllPlayer(true);
        MatchTimer.Instance.RealTime = mGameData.MatchTotalTime;
        Singleton<MatchData>.Instance.curExp = (int)get.cur_exp;
        Singleton<MatchData>.Instance.matchEndrewardExp = get.reward_exp;
        if (get.level > Singleton<MatchData>.Instance.level)
        {
            Singleton<MatchData>.Instance.isLevelUP = true;
        }
        else
        {
            Singleton<MatchData>.Instance.isLevelUP = false;
        }
        if (Singleton<GameData>.Instance.MatchEndCupInfo == null)
        {
            Singleton<GameData>.Instance.MatchEndCupInfo = new p_season_end_info();
        }
        // The old level and scores are copied before they may be replaced, so the result screen
        // can show both before and after values.
        Singleton<GameData>.Instance.MatchEndCupInfo.old_level = Singleton<GameData>.Instance.SelfDetailInfo.Level;
        Singleton<GameData>.Instance.MatchEndCupInfo.old_scores = Singleton<GameData>.Instance.SelfDetailInfo.Scores;
        // The rank level and scores change only when the reply's level is non-zero; otherwise new
        // equals old.
        if (get.level != 0)
        {
            Singleton<GameData>.Instance.SelfDetailInfo.Level = get.rank_level;
            Singleton<GameData>.Instance.SelfDetailInfo.Scores = get.rank_scores;
        }
        Singleton<GameData>.Instance.MatchEndCupInfo.new_level = Singleton<GameData>.Instance.SelfDetailInfo.Level;
        Singleton<GameData>.Instance.MatchEndCupInfo.new_scores = Singleton<GameData>.Instance.SelfDetailInfo.Scores;
        Singleton<MatchData>.Instance.level = get.level;

        Singleton<MatchData>.Instance.playerStatistic = get.statistic_list;
        Singleton<MatchData>.Instance.HomeTeam.teamStatistic = get.home_statistic;
        Singleton<MatchData>.Instance.AwayTeam.teamStatistic = get.away_statistic;
        Singleton<MatchData>.Instance.mvpPlayerID = get.mvp_id;
        Singleton<MatchData>.Instance.UpdateGoal(get.statistic_list);

        MatchEventDispatcher.Instance.TrigerEvent(MatchEventKey.EndMatch, null);
        Singleton<UIManager>.Instance.OpenMain<UIMatchEnd>();
        Singleton<UIManager>.Instance.CloseUI<UINewGuide>();
        //红点设置
        Singleton<GameData>.Instance.SetUserJobUpLevel(Singleton<PlayerSetting>.Instance.SelectRoleJob, get.level);
    }

    private void onCut(m_cutscenes_toc get)
    {
        // Every cutscene is stored for SkipCut. Type 1 is also kept as lastgoal, and its cutscene
        // plays only in Default mode.
        CurCutscene = get;

        if (get.type == 1)
        {
            // 进球
            Singleton<MatchData>.Instance.lastgoal = get;
            if (gameModeDetail == GameModeDetail.Default)
            {
                Singleton<OutMatchManager>.Instance.PlayGoalCut(get);
            }
        }
    }

    private void onCutFinish(m_finish_cutscenes_toc get)
    {
        Debuger.Log("cut finish");
        // After the event is raised, the match goes back to the Playing state.
        MatchEventDispatcher.Instance.TrigerEvent(MatchEventKey.Cut_Finish, null);
        MatchManager.Instance.SwitchStatus(MatchStatus.Playing);
    }

    private void onEvaluation(m_evaluation_event_toc get)
    {
        Debuger.Log("onEvaluation");
        // event_result values 1 to 5 are ignored, and any other result is raised as an ActTip
        // event with the player id.
        if (get.event_result == 1)
        {
            return;
        }
        else if (get.event_result == 2)
        {
            return;
        }
        else if (get.event_result == 3)
        {
            return;
        }
        else if (get.event_result == 5)
        {
            return;
        }
        else if (get.event_result == 4)
        {
            return;
        }
        MatchEventData evt = new MatchEventData();
        evt.val0 = get.player_id;
        evt.val1 = get.event_result;
        MatchEventDispatcher.Instance.TrigerEvent(MatchEventKey.ActTip, evt);
    }

    private void onAIManaged(m_aimanaged_toc get)
    {
        // AI control changes are ignored unless the match is in the Playing state.
        if (MatchManager.Instance.currentStatus != MatchStatus.Playing)
            return;
        mGameData.IsAIManaged = get.yes;
        MatchEventDispatcher.Instance.TrigerEvent(MatchEventKey.AIManaged, null);
    }

    private void onSystemBoardcast(m_system_broadcast_toc arg)
    {
        // Queues the text; UISystemNotice is opened to show the queued broadcasts.
        Singleton<MatchData>.Instance.broadcastList.Add(arg.content);
        Singleton<UIManager>.Instance.OpenUI<UISystemNotice>();
    }

    public void SkipCut()
    {
        // Sends the stored cutscene's type back to end it; does nothing before the first cutscene
        // arrives.
        if (CurCutscene == null) return;
        m_finish_cutscenes_tos msg = new m_finish_cutscenes_tos();
        msg.type = CurCutscene.type;
        netMgr.Send((int)MsgType.FinishCutscenes, msg);
    }

    public void SkipGoal()
    {
        // Always sends type 1, whatever cutscene is stored.
        m_finish_cutscenes_tos msg = new m_finish_cutscenes_tos();
        msg.type = 1;
        netMgr.Send((int)MsgType.FinishCutscenes, msg);
    }

    private void KickedOut(m_kicked_out_toc get)
    {
        Debuger.Log("----->>>  ****** m_kicked_out_toc  ******* " + get.reason, LogColor.purple);
        // Kicks are ignored after a deliberate gateway disconnect. Reasons other than KickMatch
        // and KickSameAccount fall through the switch and are ignored.
        if (GwNetMgr.IsManualDisconnect)
        {
            Debuger.Log("----->>>  ****** m_kicked_out_toc  GwNetMgr.IsManualDisconnect ******* " + GwNetMgr.IsManualDisconnect, LogColor.green);
            return;
        }
	    switch (get.reason)
	    {
		    case EKickType.KickMatch:
			    OnMatchKickedOut ();
                break;
		    case EKickType.KickSameAccount:
			    OnKickSameAccount ();
                break;
	    }
    }

    /// <summary>
    /// 离开比赛时间过长 被踢出游戏
    /// </summary>
    void OnMatchKickedOut()
    {
        // In an undismissed team match the leader dismisses the team, and a member quits with
        // _isOutTeam false, so OnTeamQuit shows the idle tip instead of going to login.
        if (Singleton<GameData>.Instance.isTeamMatch && !Singleton<GameData>.Instance.matchTeamDismiss)
        {
            if (Singleton<GameData>.Instance.leaderUserInfo.user_id == Singleton<GameData>.Instance.RoleId)
            {
                SendTeamDismiss(Singleton<GameData>.Instance.teamID);
            }
            else
            {
                SendTeamQuit(Singleton<GameData>.Instance.teamID, false);
            }
        }
        Singleton<Game.MatchManager>.Instance.QuitMatch(true);
        string showTex = "离开比赛时间过长，被踢出本场比赛。";
        Debuger.Log("----->>>  ****** 离开比赛时间过长，被踢出本场比赛。 ******* ", LogColor.purple);
        UIMessageBox.ShowBox(showTex, "挂机提醒");
    }

    /// <summary>
    /// 账号异地登陆，被下线
    /// </summary>
    void OnKickSameAccount()
    {
        // Leaves the match or returns to login, then drops both the gateway and chat links; the
        // box's action is ReLogin.
        if (Singleton<Game.MatchManager>.Instance.currentStatus != MatchStatus.IDLE)
        {
            Singleton<Game.MatchManager>.Instance.QuitMatch(true);
        }
        else
        {
            Singleton<UIManager>.Instance.OpenMain<UILogin>();
        }
        GwNetMgr.Disconnect(true);
        TcpNetMgr.Instance.ChatNet.Disconnect(true);
        UIMessageBox.ShowBox("您的账号异地登录!", "断线提醒", ReLogin);
    }

    public void RequestUserInputChargingFinish(float value, int area)
    {
        // Sends the final charge value and area to the match server.
        m_userinput_charging_finished_tos message = new m_userinput_charging_finished_tos();
        message.value = value;
        message.area = area;
        netMgr.Send((int)MsgType.m_userinput_charging_finished, message);
    }

    private void UserInputCharging(m_userinput_charging_toc get)
    {
        // Copies the charging limits into NGUIButtonHandler's static fields, then raises
        // StrengthStart so the input UI starts charging.
        NGUIButtonHandler.STRENGTH_MAX = get.max_charging_time;
        if (get.value_1 <= get.value_2)
        {
            NGUIButtonHandler.STRENGTH_VALUE_1 = (get.value_1);
            NGUIButtonHandler.STRENGTH_VALUE_2 = (get.value_2);
        }
        else if (get.value_1 > get.value_2)
        {
            NGUIButtonHandler.STRENGTH_VALUE_1 = get.value_1;
            NGUIButtonHandler.STRENGTH_VALUE_2 = get.value_2;
        }
        NGUIButtonHandler.STRENGTH_CHARGINGTYPE = get.charging_type;
        MatchEventDispatcher.Instance.TrigerEvent(MatchEventKey.StrengthStart, null);
    }

    private void UserInputChargingSync(m_userinput_charging_sync_toc get)
    {

    }

    private void OnUnlockFunction(m_unlock_function_toc arg)
    {
        // The newbie unlock sets finishMatchCount to 3 and turns on its display.
        if (arg.func_id == UFType.Unlock_Newbie)
        {
            Singleton<GameData>.Instance.showFinishMatchCount = true;
            Singleton<GameData>.Instance.finishMatchCount = 3;
        }
    }

    /// <summary>
    /// 发送GestureInput
    /// </summary>
    public void SendUserTouch(GestureType gtype, Vector3 direct, float strength, int playerid)
    {
        Debuger.Log("direct=" + direct + ",strength=" + strength + ",id=" + playerid);
        m_user_gestureinput_tos msg = new m_user_gestureinput_tos();
        msg.gesture_type = gtype;
        p_vector3 dir = new p_vector3();
        dir.x = direct.x;
        dir.y = direct.y;
        dir.z = direct.z;
        msg.direction = dir;
        // strength is scaled by 100 and truncated, so 0.756 is sent as power 75; playerid goes in
        // common_value.
        msg.power = (int)(strength * 100);
        msg.common_value = playerid;
        netMgr.Send((int)MsgType.m_user_gestureinput, msg);
    }
    public void SendInputMode(MatchInputMode mode)
    {
        // Sends the chosen input mode to the match server.
        m_set_match_mode_tos msg = new m_set_match_mode_tos();
        msg.curr_mode = mode;
        netMgr.Send((int)MsgType.m_set_match_mode, msg);
    }

    public void RequestHonorList(UInt64 RoleId, System.Action onfinish = null)
    {
        // One-slot callback: a second request before the first reply replaces it, and the reply
        // handler runs whichever one is stored and then clears it.
        onHonorListFinish = onfinish;
        HttpManager.Instance.httpRequest<m_honor_list_toc, RetErrorMsg>(
            HttpManager.HttpMsgURL,
            (int)MsgType.HonorList,
            H_OnHonorList,
            "u", RoleId);
    }

    private System.Action onHonorListFinish;
    private void H_OnHonorList(m_honor_list_toc msg, RetErrorMsg error)
    {
        // Error code 72 stays silent and other positive codes show a tip; the callback runs in
        // both cases. An error with code 0 or less is treated as success and msg is stored.
        if (error != null && error.RetCode > 0)
        {
            if (error.RetCode > 0 && error.RetCode == 72)
            {
            }
            else if (error.RetCode > 0 && error.RetCode != 72)
            {
                Singleton<UIManager>.Instance.ShowErrTip(error);

            }
            if (onHonorListFinish != null)
            {
                onHonorListFinish();
                onHonorListFinish = null;
            }
            return;
        }
        Singleton<GameData>.Instance.HonorListToc = msg;
        if (onHonorListFinish != null)
        {
            onHonorListFinish();
            onHonorListFinish = null;
        }
    }

    public void RequestCheckSeason(System.Action onfinish = null)
    {
        // Uses the same one-slot callback rule as RequestHonorList.
        onfinishSeason = onfinish;
        HttpManager.Instance.httpRequest<m_check_season_toc, RetErrorMsg>(
            HttpManager.HttpMsgURL,
            (int)MsgType.CheckSeason,
            H_OnCheckSeason);
    }

    private System.Action onfinishSeason;
    private void H_OnCheckSeason(m_check_season_toc msg, RetErrorMsg error)
    {
        // Unlike the honor handler, any error returns here, whatever its code.
        if (error != null)
        {
            if (error.RetCode > 0 && error.RetCode == 72)
            {
            }
            else if (error.RetCode > 0 && error.RetCode != 72)
            {
                Singleton<UIManager>.Instance.ShowErrTip(error);
            }
            if (onfinishSeason != null)
            {
                onfinishSeason();
                onfinishSeason = null;
            }
            return;
        }
        Singleton<GameData>.Instance.CheckSeasonToc = msg;
        if (msg != null)
        {
            // The lobby's season box (UILogin.UpdateSeasonCount) reads SeasonEndInfo.
            Singleton<GameData>.Instance.SeasonEndInfo = msg.season_end_info;
            Debuger.Log("---->>H_OnCheckSeason  new_level  " + msg.season_end_info.new_level + "  old_level " + msg.season_end_info.old_level
        + "  new_season  " + msg.season_end_info.new_season + " new_scores  " + msg.season_end_info.new_scores + " old_season " + msg.season_end_info.old_season, LogColor.purple);
        };
        if (onfinishSeason != null)
        {
            onfinishSeason();
            onfinishSeason = null;
        }
    }

    public void InitMatchTrigger()
    {
        // Match trigger and ball tip handlers are added and removed as a pair; UninitMatchTrigger
        // must get the same handler methods to unregister them.
        netMgr.RegHandler<m_triggering_event_toc>((int)MsgType.TriggeringEvent, onTrigger);
        netMgr.RegHandler<m_ball_text_tips_toc>((int)MsgType.m_ball_text_tips, OnShowBallTextTips);
    }
    public void UninitMatchTrigger()
    {
        netMgr.UnRegHandler<m_triggering_event_toc>((int)MsgType.TriggeringEvent, onTrigger);
        netMgr.UnRegHandler<m_ball_text_tips_toc>((int)MsgType.m_ball_text_tips, OnShowBallTextTips);
    }

    private void onTrigger(m_triggering_event_toc arg)
    {
        MatchEventData evt = new MatchEventData();
        // val0 always holds the acting player; some events below add the target in val1.
        evt.val0 = arg.start_id;

        if (arg.event_id == TriggerEventId.Dribble)
        {
            // A dribble by the player who already holds the ball is ignored, so OwnerChange fires
            // only when the holder changes.
            if (Singleton<MatchData>.Instance.CurrentHolder == arg.start_id)
                return;

            Singleton<MatchData>.Instance.CurrentHolder = arg.start_id;
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.OwnerChange, evt);
            Singleton<Game.MatchScene>.Instance.UpdateHolder(arg.start_id);
        }
        else if (arg.event_id == TriggerEventId.Pass)
        {
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.Pass, evt);
        }
        else if (arg.event_id == TriggerEventId.Shoot)
        {
            evt.val1 = arg.end_id;
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.Shoot, evt);
        }
        else if (arg.event_id == TriggerEventId.SlidingTackle)
        {
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.SlidingTackle, evt);
        }
        else if (arg.event_id == TriggerEventId.Dash)
        {
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.Dash, evt);
            // For the local player's dash, skill dribble or shot start, a Camera_Action event is
            // raised as well.
            if (Singleton<MatchData>.Instance.IsSelf(arg.start_id))
            {
                Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.Camera_Action, evt);
            }
        }
        else if (arg.event_id == TriggerEventId.SkillDribble)
        {
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.SkillDribble, evt);
            if (Singleton<MatchData>.Instance.IsSelf(arg.start_id))
            {
                Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.Camera_Action, evt);
            }
        }
        else if (arg.event_id == TriggerEventId.ShortOfEnergy)
        {
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.ShortOfEnergy, evt);
        }
        else if (arg.event_id == TriggerEventId.ShootStart)
        {
            evt.val1 = arg.end_id;
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.ShootStart, evt);
            if (Singleton<MatchData>.Instance.IsSelf(arg.start_id))
            {
                Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.Camera_Action, evt);
            }
        }
        else if (arg.event_id == TriggerEventId.ShowThroughPassPoint)
        {
            evt.val1 = arg.end_id;
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.ShowThroughPassPoint, evt);
        }
        else if (arg.event_id == TriggerEventId.ShowLongPassPoint)
        {
            evt.val1 = arg.end_id;
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.ShowLongPassPoint, evt);
        }
        else if (arg.event_id == TriggerEventId.SprintStart)
        {
            evt.val1 = arg.end_id;
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.SpeedBuff, evt);
        }
        else if (arg.event_id == TriggerEventId.KeepBalance)
        {
            evt.val1 = arg.end_id;
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.KeepBalance, evt);
        }
        else if (arg.event_id == TriggerEventId.CurvedShoot)
        {
            evt.val1 = arg.end_id;
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.CurvedShoot, evt);
        }
        else if (arg.event_id == TriggerEventId.InSprintMode)
        {
            evt.val1 = arg.end_id;
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.Boost, evt);
        }
        else if (arg.event_id == TriggerEventId.BaQi)
        {
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.Baqi, evt);
        }
        else if (arg.event_id == TriggerEventId.SkillStart)
        {
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.PlayBlur, evt);
        }
        else if (arg.event_id == TriggerEventId.JinQueZhiDao)
        {//金雀之刀
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.JQZD, evt);
        }
        else if (arg.event_id == TriggerEventId.YaoQiu)
        {//邀球技能
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.CQTip, evt);
        }
    }
    private void OnShowBallTextTips(m_ball_text_tips_toc get)
    {
        // A null message is only logged; otherwise the player id and tip type, cast to int, go out
        // as a HeadTip event.
        if (get == null)
        {
            Debuger.Log("----->> *****OnShowBallTextTips  GET ==NULL ", LogColor.red);
            return;
        }
        MatchEventData evt = new MatchEventData();
        evt.val0 = get.player_id;
        evt.val1 = (int)get.ballTextTipsType;
        Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.HeadTip, evt);
    }
    #endregion

    #region 语音
    protected void InitMic()
    {
        // Voice messages arrive on the match link; every handler returns at once while
        // MicPhoneCenter.isOpenMic is off.
        netMgr.RegHandler<RetVoiceInfo>((int)MsgType.RetVoiceInfo, OnRetVoiceInfo);
        netMgr.RegHandler<RetToSpeak>((int)MsgType.ToSpeak, OnToSpeak);
        netMgr.RegHandler<RetSpeakUser>((int)MsgType.RetUseSpeak, OnRetSpeakUser);
    }

    private System.Action<int> ToSpeakFinish;
    public void ToSpeak(Action<int> OnOk)
    {
        Debuger.Log("ToSpeak");
        // One-slot callback that OnToSpeak runs once with the cost after a successful reply.
        ToSpeakFinish = OnOk;
        TSingleton<Game.NetManager>.Instance.Send((int)MsgType.ToSpeak, new ReqToSpeak());
    }

    public bool IsMicOn = false;

    private void OnRetVoiceInfo(RetVoiceInfo info)
    {
        if (!MicPhoneCenter.isOpenMic) { return; }
        Debuger.Log("OnRetVoiceInfo:" + info.Address);
        // Stores the voice server and room, registers the mic only if talk is on, and marks the
        // mic as available.
        MicPhoneCenter.instance.SetIP(info.Address);
        Singleton<MicData>.Instance.MicRoomID = info.RoomId;
        if (Singleton<MicData>.Instance.IsTalkON)
        {
            MicPhoneCenter.instance.RegisterMic();
        }
        IsMicOn = true;
    }

    private void OnToSpeak(RetToSpeak speak)
    {
        if (!MicPhoneCenter.isOpenMic) { return; }
        // Acts only for the local player and only when RetCode is 0. Recording starts for the
        // granted time, the callback gets the cost, and sending runs through the plugin or the
        // built-in path.
        if (Singleton<MicData>.Instance.isRealSelf)
        {
            Debuger.Log("OnToSpeak:" + speak.RetCode);
            if (speak.RetCode == 0)
            {
                MicPhoneCenter.instance.StartRecordMic(speak.Time);

                if (ToSpeakFinish != null)
                {
                    ToSpeakFinish((int)speak.Money);
                    ToSpeakFinish = null;
                }

                if (MicPhoneCenterPlugins.isUsePluginsAudio)
                {
                    MicPhoneCenterPlugins.instance.StartSendNetSpeak();
                }
                else
                {
                    MicPhoneCenter.instance.StartSendNetSpeak();
                }
            }
        }
    }

    private void OnRetSpeakUser(RetSpeakUser user)
    {
        if (!MicPhoneCenter.isOpenMic) { return; }
        // The display name comes from the match data for player_id and replaces the one in the
        // message.
        user.Name = Singleton<MatchData>.Instance.GetPName((int)user.player_id);
        Debuger.Log("OnRetSpeakUser:" + user.Name);
        MicPhoneCenter.instance.TalkingPlayerID = user.Id;
        MicPhoneCenter.instance.TalkingPlayerName = user.Name;
        MicPhoneCenter.instance.isFollow = true;
        if (string.IsNullOrEmpty(user.Name))
        {
            UnityEngine.Debug.LogWarning("OnRetSpeakUser:" + user.Name);
        }
        Singleton<MicData>.Instance.ShowBallMic(true, user.Id, user.NeedTm);

        // Playback runs only for other speakers. OverTime is set to now plus NeedTm, and receiving
        // starts only if talk is on.
        if (user.Id != Singleton<MicData>.Instance.ID)
        {
            MicPhoneCenter.instance.OverTime = Time.time + user.NeedTm;
            MicPhoneCenter.instance.StartPlayMic(user.TotalTm, user.NeedTm);
            if (Singleton<MicData>.Instance.IsTalkON)
            {
                if (MicPhoneCenterPlugins.isUsePluginsAudio)
                {
                    MicPhoneCenterPlugins.instance.StartReciveNetSpeak(user.TotalTm);
                }
                else
                {
                    MicPhoneCenter.instance.StartReciveNetSpeak();
                }
            }
        }
    }
    #endregion
    #region GameCencer
    protected void InitGameCenter()
    {
    }

    public m_view_role_list_toc m_viewRoleList;

    public void OnViewRoleListToc(m_view_role_list_toc get)
    {
        Debuger.Log("onLoginToc", LogColor.green);
        // Stores the role list reply for later reads.
        m_viewRoleList = get;
    }
    public m_view_role_statistic_toc m_viewRoleStatistic;
    private void OnViewRoleStatisticToc(m_view_role_statistic_toc get)
    {
        m_viewRoleStatistic = get;
    }

    public void RequestInitUserCenter(Action<m_view_role_list_toc, RetErrorMsg> callback)
    {
        string a = Singleton<PlayerSetting>.Instance.Account;
        // Posts the account under "a"; the caller gets the role list or the error.
        HttpManager.Instance.httpRequest<m_view_role_list_toc, RetErrorMsg>(
                HttpManager.HttpMsgURL, (int)MsgType.GameCenterLogin, callback,
                'a', a);
    }

    public void RequestViewRoleStatistic(UInt64 roleId)
    {
        string pt = ((int)MsgType.ViewRoleStatistic).ToString();
        string a = Singleton<PlayerSetting>.Instance.Account;
        string rinfo = roleId.ToString();
        Debuger.Log("RequestViewRoleStatistic");
        // The reply goes to H_OnRoleStatistic, which stores it and refreshes UIRoleCenter.
        HttpManager.Instance.httpRequest<m_view_role_statistic_toc, RetErrorMsg>(
             HttpManager.HttpMsgURL,
            (int)MsgType.ViewRoleStatistic, H_OnRoleStatistic,
            "c", pt, 'a', a, "roleid", rinfo);
    }

    private void H_OnRoleStatistic(m_view_role_statistic_toc msg, RetErrorMsg err)
    {
        // An error shows a tip but does not return; a body in the same reply is still stored, and
        // the UIRoleCenter main UI is refreshed.
        if (err != null)
        {
            Singleton<UIManager>.Instance.ShowErrTip(err);
        }
        if (msg != null)
        {
            Debuger.Log("RoleStatistic success.");
            OnViewRoleStatisticToc(msg);
            Singleton<UIManager>.Instance.GetMain<UIRoleCenter>().InfoUpdate(MsgType.ViewRoleStatistic);
        }
    }

    string user_statistic_httpsrv;
    WWWForm user_statistic_form;

    #endregion

    #region System

    protected void InitSystem()
    {
        // Match server ping replies go to onServerPing.
        netMgr.RegHandler<m_server_ping_toc>((int)MsgType.ServerPing, onServerPing);
    }

    /// <summary>
    /// Time of the last answered ping in realtime seconds; CheckNetConnection measures from it.
    /// </summary>
    float LastPingTime = 0.0f;
    int LoseCnt = 0;
    /// <summary>
    /// Number of failed checks in a row that are tolerated; the sixth one in a row ends the loop.
    /// </summary>
    int MaxLoseCnt = 5;
    IEnumerator ServerPingLoopCoroutine;

    public void StartPing()
    {
        // Stops any running loop first so only one ping loop exists, and resets LastPingTime so
        // the timeout window starts now.
        StopPing();
        ServerPingLoopCoroutine = ServerPingLoop();
        LastPingTime = Time.realtimeSinceStartup;
        GameCenter.instance.StartCoroutine(ServerPingLoopCoroutine);
    }

    public void StopPing()
    {
        if (ServerPingLoopCoroutine != null)
        {
            GameCenter.instance.StopCoroutine(ServerPingLoopCoroutine);
            ServerPingLoopCoroutine = null;
            UnityEngine.Debug.Log("StopPing");
        }
    }

    IEnumerator ServerPingLoop()
    {
        // Waits 0.5 s, then pings every 0.5 s until the game state goes back to IDLE.
        yield return new WaitForSeconds(0.5f);
        while (true)
        {
            if (Singleton<GameData>.Instance.CurrentState == GameState.IDLE)
            {
                yield break;
            }
            SendServerPing();

            if (CheckNetConnection())
            {
                LoseCnt = 0;
            }
            else
            {
                LoseCnt++;
                // A check that fails once the count is already 5 ends the loop: at about 0.5 s per
                // round that is roughly 3 s of failures. The mic is unregistered and either button
                // of the box leaves the match.
                if (LoseCnt > MaxLoseCnt)
                {
                    MicPhoneCenter.instance.DegisterMic();
                    UIMessageBox.ShowBox("与游戏服务器断开连接", "断线通知", LoseConnectionHandle, LoseConnectionHandle);
                    yield break;
                }
            }
            yield return new WaitForSeconds(0.5f);
        }
    }

    void LoseConnectionHandle()
    {
        MatchManager.Instance.QuitMatch(true);
    }

    /// <summary>
    /// Seconds without an answered ping after which the connection counts as lost.
    /// </summary>
    float NET_TIMEOUT = 15.0f;

    bool CheckNetConnection()
    {
        // True only while the socket is connected and the last ping answer is less than
        // NET_TIMEOUT seconds old.
        if (!netMgr.IsConnected)
        {
            return false;
        }

        float realtimediff = Time.realtimeSinceStartup - LastPingTime;
        if (realtimediff < NET_TIMEOUT)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Ping timestamps count 1/10000 of a second, so 12.3456 s is sent as 123456.
    /// </summary>
    private int PING_RATE = 10000;

    private void SendServerPing()
    {
        // PingTimeSendDelay moves forward at most once every 5 s; the ping itself goes out on
        // every call.
        if (Time.time - PingTimeSendDelay > 5.0f)
        {
            PingTimeSendDelay = Time.time;
        }
        m_server_ping_tos msg = new m_server_ping_tos();
        msg.server_ping =(int)( Time.realtimeSinceStartup * PING_RATE);
        netMgr.Send((int)MsgType.ServerPing, msg);
    }

    float PingTimeSendDelay = 0.0f;
    float PingTimeRecvDelay = 0.0f;

    private void onServerPing(m_server_ping_toc get)
    {
        if (Time.time - PingTimeRecvDelay > 5.0f)
        {
            Debuger.Log("Match Ping Recv");
            PingTimeRecvDelay = Time.time;
        }

        // The echoed timestamp divided by PING_RATE gives LastPingTime, which restarts the
        // 15-second window.
        LastPingTime = get.server_ping / PING_RATE;
        // Half the round trip is taken as one-way time. Example: sent at 123456 and received at
        // realtime 12.4456 gives (124456 − 123456) / 10000 × 0.5 = 0.05 s, which is 50 ms.
        float pingtime = (Time.realtimeSinceStartup * PING_RATE - get.server_ping) / PING_RATE * 0.5f;
        // Values are capped at 1000 ms before they are buffered; the stored ServerPing is the
        // average of the buffer.
        int pingms = Mathf.Min((int)(pingtime * 1000), 1000);

        PingBuffer.Add(pingms);
        mGameData.ServerPing = NetUtil.GetAverage(PingBuffer.GetList());
    }

    public void ResetPing()
    {
        // Clears the ping history so the average starts again after a resume.
        PingBuffer.Clear();
    }
    /// <summary>
    /// Ping samples in ms, constructed with 10; NetUtil.GetAverage reads them to produce
    /// GameData.ServerPing.
    /// </summary>
    private RingBuffer<int> PingBuffer = new RingBuffer<int>(10);
    #endregion

    /// <summary>
    /// match
    /// </summary>
    #region teamMatch

    bool isOutTeam = false;

    protected void InitTeamMatch()
    {
        // Team matchmaking messages travel on the gateway link, not on the match server link.
        GwNetMgr.RegHandler<m_team_join_toc>((int)MsgType.m_team_join, OnTeamJoin);
        GwNetMgr.RegHandler<m_team_start_game_toc>((int)MsgType.m_team_start_game, OnTeamStartGame);
        GwNetMgr.RegHandler<m_team_infoupdate_toc>((int)MsgType.m_team_infoupdate, OnTeamInfoUpdate);
        GwNetMgr.RegHandler<m_team_invite_push_toc>((int)MsgType.m_team_invite_push, OnTeamInvitePush);
        GwNetMgr.RegHandler<m_team_reject_toc>((int)MsgType.m_team_reject, OnTeamReject);
        GwNetMgr.RegHandler<m_team_kick_toc>((int)MsgType.m_team_kick, OnTeamKick);
        GwNetMgr.RegHandler<m_team_kick_push_toc>((int)MsgType.m_team_kick_push, OnTeamKickPush);
        GwNetMgr.RegHandler<m_team_dismiss_toc>((int)MsgType.m_team_dismiss, OnTeamDismiss);
        GwNetMgr.RegHandler<m_team_quit_toc>((int)MsgType.m_team_quit, OnTeamQuit);
        GwNetMgr.RegHandler<m_team_get_invitation_list_toc>((int)MsgType.m_team_get_invitation_list, OnTeamGetInvitationList);
    }

    public void SendTeamJoin()
    {
        m_team_join_tos tos = new m_team_join_tos();
        // A null or empty TeamMatchNickName falls back to the normal NickName; the skills sent are
        // the values of the selected job's skill dictionary.
        if (Singleton<PlayerSetting>.Instance.TeamMatchNickName == null || Singleton<PlayerSetting>.Instance.TeamMatchNickName == string.Empty)
        {
            tos.nick_name = Singleton<PlayerSetting>.Instance.NickName;
        }
        else
        {
            tos.nick_name = Singleton<PlayerSetting>.Instance.TeamMatchNickName;
        }
        tos.select_role = (SelectRole)Singleton<PlayerSetting>.Instance.SelectRoleJob;
        Dictionary<int, int> skillList = Singleton<PlayerSetting>.Instance.GetJobSkill(Singleton<PlayerSetting>.Instance.SelectRoleJob);
        tos.skill_list.AddRange(new List<int>(skillList.Values));
        GwNetMgr.Send((int)MsgType.m_team_join, tos);
    }

    public void SendTeamStartGame(UInt32 teamID)
    {
        m_team_start_game_tos tos = new m_team_start_game_tos();
        // The client version goes along with the team id.
        tos.team_id = teamID;
        tos.ver = GameCfg.GameConfig.Version;
        GwNetMgr.Send((int)MsgType.m_team_start_game, tos);
    }

    public void SendTeamInfoUpdate(UInt32 teamID, int slotID, SelectRole job, bool isAI, string nickName, List<int> skillList)
    {
        m_team_infoupdate_tos tos = new m_team_infoupdate_tos();
        tos.team_id = teamID;
        tos.slot_id = slotID;
        tos.select_role = job;
        tos.is_ai = isAI;
        tos.nick_name = nickName;
        // A null skill list sends no skills instead of failing.
        if (skillList != null)
        {
            tos.skill_list.AddRange(skillList);
        }
        GwNetMgr.Send((int)MsgType.m_team_infoupdate, tos);
    }

    public void SendTeamInvite(UInt32 teamID, List<UInt64> userIDList)
    {
        m_team_invite_tos tos = new m_team_invite_tos();
        tos.team_id = teamID;
        tos.user_id_list.AddRange(userIDList);
        GwNetMgr.Send((int)MsgType.m_team_invite, tos);
    }

    public void SendTeamInvitationResponse(m_team_invite_push_toc inviteInfo, bool accept)
    {
        m_team_invitation_response_tos tos = new m_team_invitation_response_tos();
        // Echoes the invite's team, leader and inviter ids and adds the same nickname and skill
        // data as SendTeamJoin.
        tos.team_id = inviteInfo.team_id;
        tos.leader_id = inviteInfo.leader_id;
        tos.accept = accept;
        if (Singleton<PlayerSetting>.Instance.TeamMatchNickName == null || Singleton<PlayerSetting>.Instance.TeamMatchNickName == string.Empty)
        {
            tos.nick_name = Singleton<PlayerSetting>.Instance.NickName;
        }
        else
        {
            tos.nick_name = Singleton<PlayerSetting>.Instance.TeamMatchNickName;
        }
        tos.select_role = (SelectRole)Singleton<PlayerSetting>.Instance.SelectRoleJob;
        Dictionary<int, int> skillList = Singleton<PlayerSetting>.Instance.GetJobSkill(Singleton<PlayerSetting>.Instance.SelectRoleJob);
        tos.skill_list.AddRange(new List<int>(skillList.Values));
        tos.inviter_id = inviteInfo.inviter_id;
        GwNetMgr.Send((int)MsgType.m_team_invitation_response, tos);
    }

    public void SendTeamKick(UInt32 teamID, UInt64 kickUserID)
    {
        m_team_kick_tos tos = new m_team_kick_tos();
        tos.team_id = teamID;
        tos.kicker_user_id = kickUserID;
        GwNetMgr.Send((int)MsgType.m_team_kick, tos);
    }

    public void SendTeamDismiss(UInt32 teamID)
    {
        m_team_dismiss_tos tos = new m_team_dismiss_tos();
        tos.team_id = teamID;
        GwNetMgr.Send((int)MsgType.m_team_dismiss, tos);
    }

    public void SendTeamQuit(UInt32 teamID, bool _isOutTeam = true)
    {
        // Stores isOutTeam before sending; OnTeamQuit reads it to decide between going back to
        // login and showing the idle tip.
        isOutTeam = _isOutTeam;
        m_team_quit_tos tos = new m_team_quit_tos();
        tos.team_id = teamID;
        GwNetMgr.Send((int)MsgType.m_team_quit, tos);
    }

    public void SendTeamGetInvitationList()
    {
        m_team_get_invitation_list_tos tos = new m_team_get_invitation_list_tos();
        GwNetMgr.Send((int)MsgType.m_team_get_invitation_list, tos);
    }

    public void SendTeamMatchEnd()
    {
        m_team_match_end_tos tos = new m_team_match_end_tos();
        GwNetMgr.Send((int)MsgType.m_team_match_end, tos);
    }

    void OnTeamJoin(m_team_join_toc arg)
    {
        // Reasons 66, 65 and 64 set finishMatchCount to 0, 1 and 2, clear the pending invites and
        // show the opening tips. Reason 68 shows the ban times, and any other positive reason
        // shows a tip.
        if (arg.reason == 66)
        {
            Singleton<GameData>.Instance.finishMatchCount = 0;
            Singleton<GameData>.Instance.teamInvitePushQueue.Clear();
            Singleton<UIManager>.Instance.CloseUI<UITeamInvitePush>();
            Singleton<UIManager>.Instance.OpenUI<UITeamMatchOpenTips>();
            return;
        }
        else if (arg.reason == 65)
        {
            Singleton<GameData>.Instance.finishMatchCount = 1;
            Singleton<GameData>.Instance.teamInvitePushQueue.Clear();
            Singleton<UIManager>.Instance.CloseUI<UITeamInvitePush>();
            Singleton<UIManager>.Instance.OpenUI<UITeamMatchOpenTips>();
            return;
        }
        else if (arg.reason == 64)
        {
            Singleton<GameData>.Instance.finishMatchCount = 2;
            Singleton<GameData>.Instance.teamInvitePushQueue.Clear();
            Singleton<UIManager>.Instance.CloseUI<UITeamInvitePush>();
            Singleton<UIManager>.Instance.OpenUI<UITeamMatchOpenTips>();
            return;
        }
        else if (arg.reason == 68)
        {
            Singleton<GameData>.Instance.teamInvitePushQueue.Clear();
            Singleton<UIManager>.Instance.CloseUI<UITeamInvitePush>();
            GameUtil.ShowUserMatchState(arg.match_banned_end_time, arg.match_banned_remaining_time);
            return;
        }
        else if (arg.reason > 0)
        {
            Singleton<UIManager>.Instance.CloseUI<UITeamInvitePush>();
            Singleton<UIManager>.Instance.ShowTip(arg.reason);
            return;
        }
        // On success the team id and members are stored, along with the first member flagged as
        // leader, and the team match main UI opens.
        Singleton<GameData>.Instance.teamID = arg.team_id;
        Singleton<GameData>.Instance.teamUserInfoList = arg.user_info;
        foreach (p_team_user_info info in arg.user_info)
        {
            if (info.is_leader == true)
            {
                Singleton<GameData>.Instance.leaderUserInfo.user_id = info.user_id;
                break;
            }
        }
        Singleton<UIManager>.Instance.CloseUI<UITeamInvitePush>();
        Singleton<UIManager>.Instance.OpenMain<UITeamMatch>();
    }

    void OnTeamStartGame(m_team_start_game_toc arg)
    {
        if (arg.reason > 0)
        {
            Singleton<UIManager>.Instance.ShowTip(arg.reason);
            return;
        }
        // Marks the team as active, fills login2Data with the assigned server and Login1Key,
        // leaves any running match, and enters through GoMatchAndConnect.
        Singleton<GameData>.Instance.matchTeamDismiss = false;
        login2Data = new JsonObject();
        login2Data["Address"] = arg.game_server_addr;
        login2Data["Key"] = Singleton<GameData>.Instance.Login1Key;
        Singleton<MatchData>.Instance.SetMatchSceneId(arg.sceneID);
        MatchData.CurrentMode = GameMode.Team3v3;
        Debuger.Log("---->>m_team_start_game_toc  MatchManager.Instance.currentStatus ************* " + MatchManager.Instance.currentStatus, LogColor.purple);
        if (MatchManager.Instance.currentStatus != MatchStatus.IDLE)
        {
            MatchManager.Instance.QuitMatch(true);
        }
        GoMatchAndConnect();
    }

    void OnTeamInfoUpdate(m_team_infoupdate_toc arg)
    {
        // Finds the slot with the same slot_id and replaces it. A user_id above 0 means the slot
        // is taken, so a change from taken to empty, or the reverse, pushes a leave or join notice
        // if team chat is open.
        for (int i = 0; i < Singleton<GameData>.Instance.teamUserInfoList.Count; i++)
        {
            p_team_user_info info = Singleton<GameData>.Instance.teamUserInfoList[i];
            if (info.slot_id == arg.user_info.slot_id)
            {
                if (UITeamChat.IsExist)
                {
                    string needPushInfo = string.Empty;
                    if (Singleton<GameData>.Instance.teamUserInfoList[i].user_id > 0 && arg.user_info.user_id <= 0)
                    {
                        needPushInfo = Singleton<GameData>.Instance.teamUserInfoList[i].new_account + "已离开房间";
                        UITeamChat.Instance.PushNotices(needPushInfo);
                    }
                    else if (Singleton<GameData>.Instance.teamUserInfoList[i].user_id <= 0 && arg.user_info.user_id > 0)
                    {
                        needPushInfo = arg.user_info.new_account + "进入房间";
                        UITeamChat.Instance.PushNotices(needPushInfo);
                    }
                    Debuger.Log("------------>>OnTeamInfoUpdate  " + needPushInfo, LogColor.purple);
                }
                Singleton<GameData>.Instance.teamUserInfoList[i] = arg.user_info;
                break;
            }
        }
    }

    void OnTeamInvitePush(m_team_invite_push_toc arg)
    {
        if (arg.reason > 0)
        {
            Singleton<UIManager>.Instance.ShowTip(arg.reason);
            return;
        }
        if (Singleton<GameData>.Instance.teamInvitePushQueue == null)
        {
            Singleton<GameData>.Instance.teamInvitePushQueue = new Queue<m_team_invite_push_toc>();
        }
        // Duplicates are matched on inviter id plus team id, against both the invite on screen and
        // the queued ones. A duplicate is not queued, but the popup still opens if it is closed.
        bool isInvited = false;
        if (Singleton<GameData>.Instance.curTeamInvitePush != null && Singleton<GameData>.Instance.curTeamInvitePush.inviter_id == arg.inviter_id
            && Singleton<GameData>.Instance.curTeamInvitePush.team_id == arg.team_id)
        {
            isInvited = true;
        }
        foreach (m_team_invite_push_toc info in Singleton<GameData>.Instance.teamInvitePushQueue)
        {
            if (info.inviter_id == arg.inviter_id && info.team_id == arg.team_id)
            {
                isInvited = true;
                break;
            }
        }
        if (!isInvited)
        {
            Singleton<GameData>.Instance.teamInvitePushQueue.Enqueue(arg);
        }
        if (Singleton<UIManager>.Instance.GetUI<UITeamInvitePush>() == null)
        {
            Singleton<UIManager>.Instance.OpenUI<UITeamInvitePush>();
        }
    }

    void OnTeamReject(m_team_reject_toc arg)
    {
        Singleton<UIManager>.Instance.ShowTip(arg.new_account + "拒绝了你的组队邀请");
    }

    void OnTeamKick(m_team_kick_toc arg)
    {
        // Only a failed kick is reported; success needs nothing here.
        if (arg.reason > 0)
        {
            Singleton<UIManager>.Instance.ShowTip(arg.reason);
            return;
        }
    }

    void OnTeamKickPush(m_team_kick_push_toc arg)
    {
        // The kicked player always gets the tip, and returns to login only if the team match main
        // UI is open.
        Singleton<UIManager>.Instance.ShowTip("你已被踢出队伍");
        if (Singleton<UIManager>.Instance.GetMain<UITeamMatch>() != null)
        {
            Singleton<UIManager>.Instance.OpenMain<UILogin>();
        }
    }

    void OnTeamDismiss(m_team_dismiss_toc arg)
    {
        if (arg.reason > 0)
        {
            Singleton<UIManager>.Instance.ShowTip(arg.reason);
            return;
        }
        // Marks the team as dismissed. The tip shows only outside a match, and the login UI opens
        // only if the team match UI is the main one.
        Singleton<GameData>.Instance.matchTeamDismiss = true;
        if (Singleton<Game.MatchManager>.Instance.currentStatus == MatchStatus.IDLE)
        {
            Singleton<UIManager>.Instance.ShowTip("组队房间已解散");
        }
        if (Singleton<UIManager>.Instance.GetMain<UITeamMatch>() != null)
        {
            Singleton<UIManager>.Instance.OpenMain<UILogin>();
        }
    }

    void OnTeamQuit(m_team_quit_toc arg)
    {
        // A positive reason shows a tip but does not return, so the isOutTeam branch still runs.
        if (arg.reason > 0)
        {
            Singleton<UIManager>.Instance.ShowTip(arg.reason);
        }
        if (isOutTeam)
        {
            Singleton<UIManager>.Instance.OpenMain<UILogin>();
        }
        else
        {
            Singleton<UIManager>.Instance.ShowTip("由于你长时间未操作，已自动将你踢出队伍");
        }
    }

    void OnTeamGetInvitationList(m_team_get_invitation_list_toc arg)
    {
        if (arg.reason > 0)
        {
            Singleton<UIManager>.Instance.ShowTip(arg.reason);
            return;
        }
        // Clears the old list and then replaces it with the reply's players list.
        Singleton<GameData>.Instance.teamGetInvitationList.Clear();
        Singleton<GameData>.Instance.teamGetInvitationList = arg.list.players;
    }
    #endregion

    #region follow
    public void RequestAddFollow(UInt64 Id, string new_account, string _name, Action<RetErrorMsg> callBack)
    {
        Debuger.Log(HttpManager.HttpMsgURL + "---- RequestAddFollow ----- " + MsgType.AddFollow + "  ------Id-----  " + Id + "  ---  new_account ---  " + new_account + " _name   " + _name, LogColor.purple);
        // When Id is 0, "u" is sent as an empty string and the player is given only by newAccount
        // and name.
        if (Id == 0)
        {
            HttpManager.Instance.httpRequest<RetErrorMsg>(
                HttpManager.HttpMsgURL,
                (int)MsgType.AddFollow,
                callBack,
                "u", string.Empty, "newAccount", new_account, "name", _name);
        }
        else
        {
            HttpManager.Instance.httpRequest<RetErrorMsg>(
               HttpManager.HttpMsgURL,
               (int)MsgType.AddFollow,
               callBack,
               "u", Id, "newAccount", new_account, "name", _name);
        }
    }

    public void RequestUnFollow(UInt64 Id, Action<RetErrorMsg> callBack)
    {
        HttpManager.Instance.httpRequest(
            HttpManager.HttpMsgURL,
            (int)MsgType.UnfollowUser,
            callBack,
            "u", Id);
    }

    public void RequestFollowList(UInt64 Id, Action<RetFollowList, RetErrorMsg> callBack)
    {
        HttpManager.Instance.httpRequest(
            HttpManager.HttpMsgURL,
            (int)MsgType.FollowList,
            callBack,
            'u', Id);
    }

    public void RequestFansList(UInt64 Id, int min, int max, Action<RetFansList, RetErrorMsg> callBack)
    {
        // The page range goes in "p" as "min,max", for example 0 and 19 give "0,19".
        HttpManager.Instance.httpRequest(
            HttpManager.HttpMsgURL,
            (int)MsgType.FansList,
            callBack,
            'u', Id,
            'p', string.Format("{0},{1}", min, max));
    }

    public void RequestBlackList(UInt64 Id, Action<RetBlacksList, RetErrorMsg> callBack)
    {
        HttpManager.Instance.httpRequest(
            HttpManager.HttpMsgURL,
            (int)MsgType.BlacksList,
            callBack,
            'u', Id);
    }

    public void RequestAddBlack(UInt64 Id, Action<RetErrorMsg> callBack)
    {
        HttpManager.Instance.httpRequest(
            HttpManager.HttpMsgURL,
            (int)MsgType.AddBlackUser,
            callBack,
            "u", Id);
    }

    public void RequestUnBlack(UInt64 Id, Action<RetErrorMsg> callBack)
    {
        HttpManager.Instance.httpRequest(
          HttpManager.HttpMsgURL,
          (int)MsgType.RemoveBlackUser,
          callBack,
          "u", Id);
    }

    public void RequestRivalList(UInt64 Id, Action<RetRivalsList, RetErrorMsg> callBack)
    {
        HttpManager.Instance.httpRequest(
            HttpManager.HttpMsgURL,
            (int)MsgType.RivalsList,
            callBack,
            'u', Id);
    }
    #endregion

    public void RequestSetIcon(UInt64 id, int icon_id, Action<RetErrorMsg> callback)
    {
        // Sends the user id and icon id.
        HttpManager.Instance.httpRequest(
            HttpManager.HttpMsgURL,
            (int)MsgType.SetIcon,
            callback,
            "id", id,
            "i", icon_id);
    }

    public void RequestSetIconBox(int icon_id, Action<RetErrorMsg> callback)
    {
        // 暂时没有

    }

    public void RequestReNameUserNoteName(UInt64 Id, string note_name, Action<MsgRename, RetErrorMsg> callBack)
    {
        // Sends the target id and the new note name; the reply comes back as MsgRename.
        HttpManager.Instance.httpRequest(
            HttpManager.HttpMsgURL,
            (int)MsgType.RenameUserNoteName,
            callBack,
            'u', Id,
            "name", note_name);
    }




    /// <summary>
    /// One-slot callback for RequestDetailInfo; a later request replaces it before the first reply
    /// arrives.
    /// </summary>
    System.Action detailInfoCallBack;



    public void RequestDetailInfo(UInt64 Id, Action callback = null)
    {
        // The reply goes to OnDetailInfoCall, which stores it as the player's own or another
        // player's detail info.
        detailInfoCallBack = callback;
        HttpManager.Instance.httpRequest<RetDetailInfo, RetErrorMsg>(
           HttpManager.HttpMsgURL,
           (int)MsgType.UserDetailInfo,
           OnDetailInfoCall,
           'u', Id);
    }

    public void RequestDetailInfo(Action<RetDetailInfo, RetErrorMsg> callBack, UInt64 Id)
    {
        // Id 0 returns at once without calling the callback. Other replies update ChatUserData
        // first and then reach the caller.
        if (Id == 0) { return; }
        Action<RetDetailInfo, RetErrorMsg> handler =
            (RetDetailInfo info, RetErrorMsg err) =>
            {
                LisstenUpdateUser(info, err);
                if (callBack != null)
                {
                    callBack(info, err);
                }
            };
        HttpManager.Instance.httpRequest(
         HttpManager.HttpMsgURL,
         (int)MsgType.UserDetailInfo,
         handler,
         'u', Id);
    }

    private void OnDetailInfoCall(RetDetailInfo msg, RetErrorMsg err)
    {
        // An error shows a tip and the stored callback does not run. A reply whose RoleId is the
        // local one becomes SelfDetailInfo; any other becomes OtherDetailInfo.
        if (err != null)
        {
            Singleton<UIManager>.Instance.ShowErrTip(err);
            return;
        }
        if (msg == null) { return; }
        if (msg.RoleId == Singleton<GameData>.Instance.RoleId)
        {
            Singleton<GameData>.Instance.SetSelfDetailInfo(msg);
        }
        else
        {
            Singleton<GameData>.Instance.SetOtherDetailInfo(msg);
        }

        if (detailInfoCallBack != null)
        {
            detailInfoCallBack();
            detailInfoCallBack = null;
        }
    }

    public void HttpRequestGetGameData(UInt64 Id, Action<RetGetGameData, RetErrorMsg> callBack)
    {
        // Fetches one player's game data; the typed reply or error goes to the caller.
        HttpManager.Instance.httpRequest(
            HttpManager.HttpMsgURL,
            (int)MsgType.GetGameData,
            callBack,
            'u', Id);
    }

    public void RequestSetFillInfo(UInt32 sex, string email, UInt32 age, byte pos, Action<RetErrorMsg> callBack)
    {
        UnityEngine.Debug.Log(HttpManager.HttpMsgURL + "---------- RequestSetSetUserSign ----------" + MsgType.Rename + "---------sex------------" + sex + "  ---  age ---  " + age);
        // pos is set to 1 before sending, so the value passed in is never used; Login1Key goes
        // along with the form data.
        pos = 1;
        HttpManager.Instance.httpRequest<RetErrorMsg>(HttpManager.HttpMsgURL,
                                               (int)MsgType.SetFillInfo,
                                               callBack,
                                               "s", sex, 'e', email, 'n', age, "pos", pos, "key", Singleton<GameData>.Instance.Login1Key);
    }

    public void RequestSetAccount(string account, uint sex, string email, uint age, byte pos, Action<RetSetAccount, RetErrorMsg> callBack)
    {
        // pos is sent as 1 here as well, whatever the caller passes.
        pos = 1;
        HttpManager.Instance.httpRequest<RetSetAccount, RetErrorMsg>(HttpManager.HttpMsgURL, (int)MsgType.SetAccount, callBack, 'a', account, "s", sex, 'e', email, 'n', age, "pos", pos, "key", Singleton<GameData>.Instance.Login1Key);
    }

    public void RequestRetRelationStat(UInt64 Id, Action<RetRelationStat, RetErrorMsg> callBack)
    {
        HttpManager.Instance.httpRequest(
                   HttpManager.HttpMsgURL,
                   (int)MsgType.RetRelationStat,
                   callBack,
                   'u', Id);
    }

    public void RequestRefreshSession(Action<RetErrorMsg> callBack)
    {
        // Sign input is the message type, the RoleId and MD5Key joined as text, passed through
        // GameUtil.EnycptData.
        string t = (((int)MsgType.RefreshSession)).ToString() + Singleton<GameData>.Instance.RoleId.ToString() + MD5Key;
        string sign = GameUtil.EnycptData(System.Text.Encoding.ASCII.GetBytes(t));
        Debuger.Log(HttpManager.HttpMsgURL + "---------- RequestRefreshSession ----------" + MsgType.RefreshSession + "  GameData.Instance.RoleId  " +
            Singleton<GameData>.Instance.RoleId + "  sign  " + sign);
        HttpManager.Instance.httpRequest<RetErrorMsg>(HttpManager.HttpMsgURL, (int)MsgType.RefreshSession, callBack, 'u', Singleton<GameData>.Instance.RoleId, "sign", sign);
    }

    public void RequestMatchRecord(UInt64 Id, Action<MsgMatchRecordList, RetErrorMsg> callBack)
    {
        HttpManager.Instance.httpRequest(
                HttpManager.HttpMsgURL,
                (int)MsgType.MyMatchRecords,
                callBack,
                "u", Id);
    }

    public void RequestMatchMemberRecord(UInt64 role_id, int record_id, Action<MsgMatchMemberRecordList, RetErrorMsg> callBack)
    {
        // Sends the role id and record id for one match's member records.
        HttpManager.Instance.httpRequest(
              HttpManager.HttpMsgURL,
              (int)MsgType.MatchMemberRecord,
              callBack,
              "u", role_id,
              "id", record_id);
    }

    public void RequestGLevelRank(UInt64 t, Action<RetGLevelRankList, RetErrorMsg> callBack)
    {
        // t is sent as given, with no check; the job rank request adds j in the same way.
        HttpManager.Instance.httpRequest(
            HttpManager.HttpMsgURL,
            (int)MsgType.RetGLevelRank,
                  callBack,
                  "t", t);
    }

    public void RequestFansNumRank(UInt64 t, Action<RetFansNumRankList, RetErrorMsg> callBack)
    {
        HttpManager.Instance.httpRequest(
            HttpManager.HttpMsgURL,
            (int)MsgType.RetFansNumRank,
                  callBack,
                  "t", t);
    }

    public void RequestJobNumRank(UInt64 j, UInt64 t, Action<RetJobNumRankList, RetErrorMsg> callBack)
    {
        HttpManager.Instance.httpRequest(
            HttpManager.HttpMsgURL,
            (int)MsgType.RetJobNumRank,
                  callBack,
                  "j", j, "t", t);
    }
}
