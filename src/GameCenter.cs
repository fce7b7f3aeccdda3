/*
 * Starts the client from one MonoBehaviour. Awake sets the static instance, starts analytics and
 * the optional agent SDK, and takes over the UI root. It then loads configs and managers, attaches
 * helper components and sends the player to login. Each frame it drives GameModule and the
 * Escape-key exit logic, while the network manager ticks on the fixed step. On quit it tears down
 * the three network managers before releasing the agent SDK, and pause events go to the TCP
 * manager.
 */
using Game;
using EvveMex;
using UnityEngine;

/// <summary>
/// 分发当前进度到其他模块
/// </summary>
public class GameCenter : MonoBehaviour 
{
    public static GameCenter instance;
    private void Awake()
    {
        instance = this;

        InitSDK();

        // Throws if "UI Root" or its "Camera/Anchor" child is missing, so the scene must contain
        // both when this Awake runs.
        UIManager.Instance.UIRoot = GameObject.Find("UI Root").transform.FindChild("Camera/Anchor").gameObject;

        // DestroyImmediate removes the loading screen within this frame rather than at its end; a
        // missing LoadingUI child throws here.
        DestroyImmediate(UIManager.Instance.UIRoot.transform.Find("LoadingUI").gameObject);
        if (GetComponent<GameInitialization>() != null)
        {
            GetComponent<GameInitialization>().enabled = false;
        }

        
        GlobalMarkCfg.Instance.LoadGlobalMarkCfg();
        ResMgr.Instance.Init();
		GameCfg.GameConfig.Load();
        GameModule.Instance.Init();
        UIManager.Instance.Init();

		gameObject.AddComponent<MatchPool> ();
		gameObject.AddComponent<AudioManager> ();
		gameObject.AddComponent<GameLogTool> ();


		gameObject.AddComponent<MicPhoneCenterPlugins> ();
		gameObject.AddComponent<P2PWorkUpdate> ();

		gameObject.AddComponent<MicPhoneCenter> ();
	
		SceneMgr.Instance.GoLogin();
		MicPhoneCenter.instance.Init ();
		P2PWorkUpdate.instance.Init ();

        QualitySettings.SetQualityLevel(1);
        Application.targetFrameRate = 30;
        // 0.033 s gives about 30 fixed steps per second, matching the 30 fps target, so
        // NetManager.Update in FixedUpdate runs roughly once per rendered frame.
        Time.fixedDeltaTime = 0.033f;
        Game.AvatarResMgr.Instance.Init();
    }
    void Update()
    {
        // On an agent platform a key-up shows its exit dialog, or quits; elsewhere the key-down
        // double-press check below applies.
        if (Input.GetKeyUp(KeyCode.Escape) && GlobalCfg.IsAgent)
        {
            if (FNSdkCallbackUnity.Instance.IsSupportFunction(FNSdkSupportFunction.FUNC_showPlatformExitDialog))
            {
                FNSdk.Instance().ShowExitDialog();
            }
            else
            {
                Application.Quit();
            }
        }

        GameModule.Instance.Update();

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            //点击后退键
            if (Time.time - lastEscape < 2.5f)
            {
                Application.Quit();
            }
            else
            {
                Singleton<UIManager>.Instance.ShowTip("在按一次退出游戏");
                lastEscape = Time.time;
            }
        }
    }

    private float lastEscape = 0f;
    void FixedUpdate()
    {
        NetManager.Instance.Update();
    }

    private void OnApplicationQuit()
    {
		NetManager.Instance.Destory();
        GWNetManager.Instance.Destory();
        TcpNetMgr.Instance.Destory();
		//断开和终止混合SDK
		if (GlobalCfg.IsAgent)
		{
			FNSdk.Instance().ReleaseSDKAndExitApp();
		}
    }
	
	public void OnApplicationPause(bool paused)
	{
		TcpNetMgr.Instance.OnApplicationPause(paused);
	}
	
	/// <summary>
	/// 初始化混合SDK
	/// </summary>
	private void InitSDK()
	{
        //友盟统计
		Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY" , "街头球球");
		Umeng.Analytics.SetLogEnabled(false);

		if (GlobalCfg.IsAgent)
		{
		    gameObject.AddComponent<FNSdkCallbackUnity>();
			FNSdk.Instance().SetDebug("false");
			FNSdk.Instance().SetAndroidCallbackUnityObjectName(gameObject.name);
			FNSdk.Instance().InitSupportFuncCallBackUnity();

			//关闭悬浮窗
			FNSdk.Instance().HideFloatBar();
		}
	}
}
