/*
 * Reads flags from the bundled version resource into static fields shared by every GlobalMarkCfg
 * instance. LoadGlobalMarkCfg clears both flags and then calls ParseSys, which reads the
 * systemdata element. ParseSys sets the account-change flag from the server address,
 * GlobalCfg.IsAgent and a ChangeAccount attribute, and sets the FPS flag from OpenFPS.
 * IsOutTestVersion and IsBanShuVersion are recomputed from GlobalCfg's server address and port on
 * every read.
 */
using System;
using Mono.Xml;
using System.Security;
using UnityEngine;

public class GlobalMarkCfg : Singleton<GlobalMarkCfg>
{
    private static SecurityParser securityParser;

    private static string localcfgtxt;
    /// <summary>
    /// FPS 控制
    /// </summary>
    private static bool fpsMark;
    private static bool isCanChangeAccount = true;
    public bool IsCanSilenceVersion { get { return isCanChangeAccount; } }
    public bool IsShowFPS { get { return fpsMark; } }
    public void LoadGlobalMarkCfg()
    {
        // Resetting first means an absent OpenFPS leaves FPS off; the true initializer on
        // isCanChangeAccount only holds if this method is never called.
        isCanChangeAccount = false;
        fpsMark = false;
        ParseSys();
    }

    public bool IsOutTestVersion
    {
        get
        {
            //是否是外测试地址
            bool result = GlobalCfg.ServerIP.StartsWith("http://203.0.113.10") && GlobalCfg.ServerPORT == "8080";
           
            return result;
        }
       private set { }
    }

    public bool IsBanShuVersion
    {
        get
        {
            bool result = GlobalCfg.ServerIP.StartsWith("http://203.0.113.10") && GlobalCfg.ServerPORT == "9080";

            return result;
        }
        private set { }
    }

    private void ParseSys()
    {
        localcfgtxt = (Resources.Load("version") as TextAsset).text;
        securityParser = new SecurityParser();
        securityParser.LoadXml(localcfgtxt);
        SecurityElement security = securityParser.ToXml();
        SecurityElement sys = security.SearchForChildByTag("systemdata");

        Debuger.Log("------------------->>>>>>>>>>>>>>>GlobalCfg.ServerIP   "+ GlobalCfg.ServerIP,LogColor.YELLOW);
        // Account change is disabled when IsBanShuVersion matches. Otherwise it is enabled, unless
        // IsAgent is set and ChangeAccount is present with a value other than "1".
        if (IsBanShuVersion)
        {
            isCanChangeAccount = false;
        }
        else
        {
            if (GlobalCfg.IsAgent)
            {
                if (sys.Attributes.Contains("ChangeAccount"))
                {
                    isCanChangeAccount = sys.Attribute("ChangeAccount") == "1";
                    UnityEngine.Debug.Log("ChangeAccount：" + sys.Attribute("ChangeAccount") + "  isCanChangeAccount  " + isCanChangeAccount);
                }
                else
                {
                    isCanChangeAccount = true;
                }
            }
            else
            {
                isCanChangeAccount = true;
            }
        }
        if (sys.Attributes.Contains("OpenFPS"))
        {
            fpsMark = sys.Attribute("OpenFPS") == "1";
            UnityEngine.Debug.Log("OpenFPS：" + sys.Attribute("OpenFPS") + " fpsMark  " + fpsMark);
        }
    }
}
