/*
 * Loads config tables from packed resources. Load lists the resources under "common/config" and
 * inflates each ".res" entry with zlib. It drops the first four inflated bytes and passes the rest
 * to ParseByte, which reads a length-prefixed name and a length-prefixed content. That content
 * goes to protobuf deserialization or to ParseXml. currCount and allCount track progress, and
 * onFinishLoad runs once currCount reaches allCount. LoadAllConfig instead parses a fixed list of
 * tables from TextAssets in one pass.
 */
using System;
using System.Collections.Generic;
using System.IO;


using UnityEngine;
using Game;
using zlib;
using System.Text;
using ProtoBuf;

public partial class ConfigManager
{
    private static Dictionary<string, int> ds;
    private static Dictionary<string, int> dt;
    /// <summary>
    /// Progress counters that Load resets; they are public, so other code can read how many
    /// resources are done.
    /// </summary>
    public static int currCount = 0;
    public static int allCount = 0;

    private static Action<byte[], string> dr;

    //解析二进制文件
    private static T ProtoDeserialize<T>(byte[] xml) where T : BaseConfig
    {
        // Deserializes with protobuf-net, then calls Parse with a null root on the result before
        // returning it.
        MemoryStream ms1 = new MemoryStream(xml);
        T retModle = Serializer.Deserialize<T>(ms1);
        retModle.Parse(null);
        ms1.Flush();
        ms1.Dispose();
        Debuger.Log(" ok time " + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss fff"), LogColor.green);
        return retModle;
    }

    public static void Load(Action onFinishLoad)
    {
        //读取资源
        List<LocalVersion.ResInfo> resInfoList = ResmgrNative.Instance.verLocal.GetResInfoList("common/config");
        ResmgrNative.Instance.taskState.Clear();

        currCount = 0;
        // An empty list calls onFinishLoad at once; the loop then has nothing to do, so the
        // callback is not called twice.
        allCount = resInfoList.Count;
        if (allCount == 0 && onFinishLoad != null)
        {
            onFinishLoad();
        }

        //遍历所有config文件
        foreach (LocalVersion.ResInfo item in resInfoList)
        {
            // Only resources whose names contain ".res" are decoded; the others are counted in
            // allCount and raise currCount at once without being read.
            if (item.FileName.IndexOf(".res") != -1)
            {
                //读取文件
                item.BeginLoadBytes(
                    (allByte, tag) =>
                    {

                        // Skips the first four inflated bytes, then reads in 4096-byte chunks.
                        // Only the i bytes each read returned are kept, so a final partial chunk
                        // adds no leftover data.
                        MemoryStream ms = new MemoryStream(allByte);

                        ZInputStream inStream = new ZInputStream(ms);
                        byte[] bytes1 = new byte[4];
                        inStream.read(bytes1, 0, 4);
                        List<byte> DataList = new List<byte>();
                        byte[] bytes2 = new byte[4096];
                        List<byte> listBuffer = new List<byte>();
                        int i = 0;
                        while ((i = inStream.read(bytes2, 0, 4096)) > 0)
                        {
                            listBuffer.AddRange(bytes2);
                            DataList.AddRange(listBuffer.GetRange(0, i));
                            listBuffer.Clear();
                        }
                        ParseByte(DataList);

                        // The count rises after parsing, so onFinishLoad runs only once the last
                        // table is stored; a throw in ParseByte skips the increment.
                        currCount++;
                        inStream.Close();
                        ms.Dispose();
                        if (currCount == allCount && onFinishLoad != null)
                        {
                            onFinishLoad();
                        }
                    }
                );
            }
            else
            {
                currCount++;
                if (currCount == allCount && onFinishLoad != null)
                {
                    onFinishLoad();
                }
            }
        }
    }


    /// <summary>
    /// Payload layout is a 4-byte length, the UTF-8 name, a 4-byte length, then the content;
    /// BitConverter reads the lengths in the machine's byte order. Example: a first length of 10
    /// puts the name at bytes 4 to 13 and the content length at 14. A length that runs past the
    /// data makes GetRange throw.
    /// </summary>
    private static void ParseByte(List<byte> DataList)
    {
        int i = 0;
        int _i = 0;

        _i = BitConverter.ToInt32(DataList.GetRange(i, 4).ToArray(), 0);
        i += 4;
        byte[] name = DataList.GetRange(i, _i).ToArray();
        string bname = Encoding.UTF8.GetString(name);
        i += name.Length;

        int z = 0;

        z = BitConverter.ToInt32(DataList.GetRange(i, 4).ToArray(), 0);
        i += 4;
        byte[] byteContent = DataList.GetRange(i, z).ToArray();
        i += byteContent.Length;
        string content = Encoding.UTF8.GetString(byteContent);

        // Names containing ".bin.xml" take the protobuf path; everything else is parsed as XML
        // text under its full name.
        if (bname.Contains(".bin.xml"))
        {
            ParseBinXml(bname, byteContent);
        }
        else
        {
            ParseXml(bname, content);
        }
    }

    //解析二进制xml
    private static void ParseBinXml(string fileName, byte[] xml)
    {
        // Only "lineup.bin.xml" is handled; other binary names are read and dropped.
        switch (fileName)
        {
            case "lineup.bin.xml":
                roleAttrConfig = ProtoDeserialize<RoleAttrConfig>(xml);
                break;
        }
    }

    /// <summary>
    /// Loads each named TextAsset through ResMgr in array order and parses it. Order does not
    /// matter for the lookup caches, which are built on first query. If GetObj returns null or a
    /// non-TextAsset, xml is null and reading its text throws.
    /// </summary>
    public static void LoadAllConfig()
    {
        string[] arr = new string[]
        {
                "RandomNameConfig","AnimationConfig",
                "PlayerLevelConfig","RoleAttrConfig","RoleBigAttrConfig","RoleSmallAttrConfig",
                "NoticeConfig",
                "NewGuideCoordConfig","NewGuideStepConfig",
                "SkillConfig","SkillBtnConfig","SkillSlotConfig",
                "CityConfig","CountryConfig",
                "ErrMsgConfig",
                "AvatarConfig",
                "HeadConfig",
                "LoadingTipsConfig",
                "SkillUnlockConfig",
                "MatchSceneConfig",
                "FeedbackConfig",
                "EmotionConfig",
                "SeasonRankConfig",
                "SeasonRankUIConfig",
                "UserCustomConfig",
                "MaterialConfig"
        };

        for (int i = 0; i < arr.Length; i++)
        {
            TextAsset xml = Singleton<ResMgr>.Instance.GetObj("config/" + arr[i]) as TextAsset;
            ParseXml(arr[i], xml.text);
        }
        UnSafeTextCheck.LoadTextRes();
    }
}
