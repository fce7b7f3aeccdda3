/*
 * Loads startup settings: Load reads the config/camera text asset into a new CameraParam and only
 * then loads the other tables through ConfigManager. CameraParam keeps the parsed root element and
 * may overwrite the global server address from a host entry. It also wraps named children in
 * SceneConfig objects, whose getters read a mode child, then a parameter child, and parse that
 * child's comma-separated numbers.
 */
using System;
using System.Globalization;
using Mono.Xml;
using System.Security;
using UnityEngine;

namespace GameCfg
{
    /// <summary>
    /// 游戏配置管理类
    /// </summary>
    public class GameConfig
    {
        /// <summary>
        /// 游戏配置的版本号
        /// </summary> 
        public static string Version = "10";//配置文件的版本

        public static CameraParam camera;//游戏屏幕适配参数

        public static void Load()
        {
            TextAsset text=Singleton<ResMgr>.Instance.GetObj("config/camera") as TextAsset;
            camera = new CameraParam();
            camera.Load(text.text);
           
            //读取基础配置表
            ConfigManager.LoadAllConfig();
        }
    }

    #region 场景配置
    /// <summary>
    /// 场景配置
    /// </summary>

    public class SceneConfig
    {
        private SecurityElement cfg;

        public SceneConfig(SecurityElement cfg)
        {
            this.cfg = cfg;
        }

        /// <summary>
        /// 获取两个值
        /// </summary>
        public Vector2 GetSceneF2(string param, string mode)
        {
            // Each getter walks cfg to the mode child and then to the param child; if either tag
            // is missing, SearchForChildByTag returns null and reading Text throws.
            string posStr = cfg.SearchForChildByTag(mode).SearchForChildByTag(param).Text;
            string[] posArr = posStr.Split(',');
            // Numbers use the invariant culture. For the text "1.5,2" the result is (1.5, 2);
            // extra values are ignored, and fewer than two throw IndexOutOfRangeException.
            return new Vector2(float.Parse(posArr[0], CultureInfo.InvariantCulture), float.Parse(posArr[1], CultureInfo.InvariantCulture));
        }

        /// <summary>
        ///  获取三个值
        /// </summary>
        public Vector3 GetSceneF3(string param, string mode)
        {
            string posStr = cfg.SearchForChildByTag(mode).SearchForChildByTag(param).Text;
            string[] posArr = posStr.Split(',');
            return new Vector3(float.Parse(posArr[0], CultureInfo.InvariantCulture), float.Parse(posArr[1], CultureInfo.InvariantCulture), float.Parse(posArr[2], CultureInfo.InvariantCulture));
        }

        /// <summary>
        ///  获取四个值
        /// </summary>
        public Rect GetSceneF4(string param, string mode)
        {
            string posStr = cfg.SearchForChildByTag(mode).SearchForChildByTag(param).Text;
            string[] posArr = posStr.Split(',');
            // Values map to Rect(x, y, width, height) in that order, so "0,0,0.5,1" gives a rect
            // at the origin with width 0.5 and height 1.
            return new Rect(float.Parse(posArr[0], CultureInfo.InvariantCulture), float.Parse(posArr[1], CultureInfo.InvariantCulture), float.Parse(posArr[2], CultureInfo.InvariantCulture), float.Parse(posArr[3], CultureInfo.InvariantCulture));
        }


        /// <summary>
        ///  获取一个值
        /// </summary>
        public float GetSceneF1(string param, string mode)
        {
            string posStr = cfg.SearchForChildByTag(mode).SearchForChildByTag(param).Text;
            // Parsing uses the invariant culture, so "1.5" reads the same in every locale.
            return float.Parse(posStr, CultureInfo.InvariantCulture);
        }
    }
    #endregion

    /// <summary>
    /// 相机配置
    /// </summary>
    public class CameraParam
    {
        public SecurityElement Cfg;

        public CameraParam()
        {
        }

        public void Load(string xml)
        {
            SecurityParser sp = new SecurityParser();
            sp.LoadXml(xml);
            Cfg = sp.ToXml();
            // This check runs on the current server address before any host override, so when it
            // matches, the address is kept even if GlobalCfg.IsAgent is set.
            if (Singleton<GlobalMarkCfg>.Instance.IsOutTestVersion)
            {
                return;
            }
            if (GlobalCfg.IsAgent)
            {
                SearchNewHost();
            }
        }

        private void SearchNewHost()
        {
            // Without a host child, the current address stays; with one, both the ip and port
            // children must exist or reading Text throws.
            SecurityElement hostEle = Cfg.SearchForChildByTag("host");
            if (hostEle == null)
            {
                return;
            }
            GlobalCfg.ServerIP = hostEle.SearchForChildByTag("ip").Text;
            GlobalCfg.ServerPORT = hostEle.SearchForChildByTag("port").Text;
            Debuger.Log("使用新的登陆地址："+GlobalCfg.ServerIP);
        }


        public SceneConfig GetSceneCfg(string scene)
        {
            // A missing scene tag passes null into SceneConfig, so the failure shows only when one
            // of its getters runs.
            SceneConfig sceneCfg = new SceneConfig(Cfg.SearchForChildByTag(scene));
            return sceneCfg;
        }
    }


    

}
