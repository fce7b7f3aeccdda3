using System.Xml;
using UnityEngine;

/// <summary>
/// The client's settings, read once from the shipped file Resources/globalcfg: one element whose
/// attributes hold the values. ServerIP carries the scheme, e.g. "http://127.0.0.1".
/// </summary>
public static class GlobalCfg
{
    public static string ServerIP;
    public static string ServerPORT;
    public static bool IsAgent;
    public static string AgentID;
    public static string Version;
    public static bool useBundle;
    public static bool useSendSever;

    static GlobalCfg()
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml((Resources.Load("globalcfg") as TextAsset).text);
        XmlElement cfg = doc.DocumentElement;
        ServerIP = cfg.GetAttribute("ServerIP");
        ServerPORT = cfg.GetAttribute("ServerPORT");
        IsAgent = bool.Parse(cfg.GetAttribute("IsAgent"));
        AgentID = cfg.GetAttribute("AgentID");
        Version = cfg.GetAttribute("Version");
        useBundle = bool.Parse(cfg.GetAttribute("useBundle"));
        useSendSever = bool.Parse(cfg.GetAttribute("useSendSever"));
    }
}
