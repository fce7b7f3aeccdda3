/*
 * Parses feedback rows from XML: each child element becomes a FeedbackConfig with five integer
 * fields (Id, Color, Postion, TriggerType, VisualType) and three strings (Descript, Language_1,
 * Language_2). The rows are collected in the private list, which protobuf serializes as member 9
 * and GetList returns.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ProtoBuf;
	[ProtoContract]
	/// <summary>
	/// 反馈配置
	/// </summary>
	public class FeedbackConfig:BaseConfig
	{
	   /// <summary>
	   /// ID
	   /// </summary>
	   [ProtoMember(1)]
	   public int Id;
	   /// <summary>
	   /// 引导颜色
	   /// </summary>
	   [ProtoMember(2)]
	   public int Color;
	   /// <summary>
	   /// 箭头位置 （0不显示,1左边，2上边，3右边4下边）
	   /// </summary>
	   [ProtoMember(3)]
	   public int Postion;
	   /// <summary>
	   /// 触发类型(1自动触发，2点击触发)
	   /// </summary>
	   [ProtoMember(4)]
	   public int TriggerType;
	   /// <summary>
	   /// 表现类型
	   /// </summary>
	   [ProtoMember(5)]
	   public int VisualType;
	   /// <summary>
	   /// 备注
	   /// </summary>
	   [ProtoMember(6)]
	   public  string Descript;
	   /// <summary>
	   /// 语言1
	   /// </summary>
	   [ProtoMember(7)]
	   public  string Language_1;
	   /// <summary>
	   /// 语言2
	   /// </summary>
	   [ProtoMember(8)]
	   public  string Language_2;


	[ProtoMember(9)]
	private List<FeedbackConfig> list; 
	
	[ProtoIgnore]
    public readonly string urlKey = "FeedbackConfig";


	public FeedbackConfig(){}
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

        // A fresh list is made on every Parse that passes the guards, so rows from an earlier call
        // are dropped; it stays null when the node is null or has no children.
        this.list = new List<FeedbackConfig>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].GetType().Equals(typeof(XmlElement)))
            {
                XmlElement xmlElement = (XmlElement)list[i];
                var entry = (new FeedbackConfig());
				entry.Id=int.Parse(xmlElement.GetAttribute("Id"));
				// All five integer attributes must be present and numeric: for example, an empty
				// Postion makes int.Parse throw, whereas a missing Descript or Language attribute
				// is read as an empty string rather than null.
				entry.Color=int.Parse(xmlElement.GetAttribute("Color"));
				entry.Postion=int.Parse(xmlElement.GetAttribute("Postion"));
				entry.TriggerType=int.Parse(xmlElement.GetAttribute("TriggerType"));
				entry.VisualType=int.Parse(xmlElement.GetAttribute("VisualType"));
				entry.Descript=xmlElement.GetAttribute("Descript");
				entry.Language_1=xmlElement.GetAttribute("Language_1");
				entry.Language_2=xmlElement.GetAttribute("Language_2");

                this.list.Add(entry);
            }
        }
    }
    public List<FeedbackConfig> GetList()
    {
        return list;
    }
    }
