/*
 * Builds the match-scene table from XML, making one MatchSceneConfig per child element from the
 * Id, Name and Icon attributes. The rows are collected in the private list, serialized as protobuf
 * member 4 and returned by GetList; urlKey is excluded from serialization.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ProtoBuf;
	[ProtoContract]
	/// <summary>
	/// 对战选择场景配置
	/// </summary>
	public class MatchSceneConfig:BaseConfig
	{
	   /// <summary>
	   /// 场景ID
	   /// </summary>
	   [ProtoMember(1)]
	   public int Id;
	   /// <summary>
	   /// 名称
	   /// </summary>
	   [ProtoMember(2)]
	   public  string Name;
	   /// <summary>
	   /// 场景图标
	   /// </summary>
	   [ProtoMember(3)]
	   public  string Icon;


	[ProtoMember(4)]
	private List<MatchSceneConfig> list; 
	
	[ProtoIgnore]
    public readonly string urlKey = "MatchSceneConfig";


	public MatchSceneConfig(){}
	public override void Parse(XmlNode node)
    {
        base.Parse(node);
        if (node == null)
        {
            return;
        }

        XmlNodeList list = node.ChildNodes;
        if (list == null || list.Count == 0)
        {
            return;
        }

        this.list = new List<MatchSceneConfig>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].GetType().Equals(typeof(XmlElement)))
            {
                XmlElement xmlElement = (XmlElement)list[i];
                var entry = (new MatchSceneConfig());
				// Id goes through int.Parse, so an absent or non-numeric value throws, while a
				// missing Name or Icon just reads as an empty string.
				entry.Id=int.Parse(xmlElement.GetAttribute("Id"));
				entry.Name=xmlElement.GetAttribute("Name");
				entry.Icon=xmlElement.GetAttribute("Icon");

                this.list.Add(entry);
            }
        }
    }
    public List<MatchSceneConfig> GetList()
    {
        return list;
    }
    }
