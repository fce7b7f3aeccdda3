/*
 * Builds the emotion table from XML: Parse makes one EmotionConfig row per child element, reading
 * the Id, Icon and ShortDescript attributes. It collects the rows in the private list that
 * protobuf stores as member 4 and GetList returns.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ProtoBuf;
	[ProtoContract]
	/// <summary>
	/// 表情配置
	/// </summary>
	public class EmotionConfig:BaseConfig
	{
	   /// <summary>
	   /// 表情ID
	   /// </summary>
	   [ProtoMember(1)]
	   public int Id;
	   /// <summary>
	   /// 表情图标
	   /// </summary>
	   [ProtoMember(2)]
	   public  string Icon;
	   /// <summary>
	   /// 表情简介
	   /// </summary>
	   [ProtoMember(3)]
	   public  string ShortDescript;


	[ProtoMember(4)]
	private List<EmotionConfig> list; 
	
	[ProtoIgnore]
    public readonly string urlKey = "EmotionConfig";


	public EmotionConfig(){}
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

        this.list = new List<EmotionConfig>();
        for (int i = 0; i < list.Count; i++)
        {
            // Only element children become rows; text, comment and whitespace nodes fail this
            // exact type check and are skipped.
            if (list[i].GetType().Equals(typeof(XmlElement)))
            {
                XmlElement xmlElement = (XmlElement)list[i];
                var entry = (new EmotionConfig());
				// A missing or non-numeric Id makes int.Parse throw, which ends the parse with the
				// rows added so far still in the list.
				entry.Id=int.Parse(xmlElement.GetAttribute("Id"));
				entry.Icon=xmlElement.GetAttribute("Icon");
				entry.ShortDescript=xmlElement.GetAttribute("ShortDescript");

                this.list.Add(entry);
            }
        }
    }
    public List<EmotionConfig> GetList()
    {
        return list;
    }
    }
