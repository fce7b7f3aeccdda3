// Stand-in for the FNSdk sign-in and payment SDK: every call does nothing, nobody is signed in, nothing
// is paid, no function is supported, and no registered callback ever fires.
using System;
using UnityEngine;

public class FNSdk
{
    private static readonly FNSdk s_instance = new FNSdk();

    public static FNSdk Instance()
    {
        return s_instance;
    }

    public void SetDebug(string debug) { }
    public void SetAndroidCallbackUnityObjectName(string objectName) { }
    public void InitSupportFuncCallBackUnity() { }
    public void Login() { }
    public void SwitchUser() { }
    public void HideFloatBar() { }
    public void ShowExitDialog() { }
    public void ReleaseSDKAndExitApp() { }
    public void GetShareUrl(string uid, string roleId, string account, string a, string b, string c) { }
    public void LogLoginFinish(string uid) { }
    public void LogSelectServer(string level, string agentId, string serverId) { }
    public void LogEnterGame(string roleId, string roleName, string level, string serverId, string serverName) { }
    public void LogCreateRole(string roleId, string roleName, string serverId, string serverName) { }
    public void LogRoleLevel(string level, string serverId) { }
}

public class FNSdkSupportFunction
{
    public const string FUNC_showPlatformExitDialog = "showPlatformExitDialog";
}

public class FNSdkCallbackUnity : MonoBehaviour
{
    public static FNSdkCallbackUnity Instance;
    public static char SeparatorChar = '&';

    private void Awake()
    {
        Instance = this;
    }

    public void AddListener(string callbackName, Action<string> listener) { }

    public bool IsSupportFunction(string function)
    {
        return false;
    }
}
