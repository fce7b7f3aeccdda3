/*
 * Loads material items from XML into MaterialConfig rows: each child element supplies Id,
 * Pricetype and PriceFac as integers and Name, Descript, Combinationinfo, GainPath and Icon as
 * strings. The rows sit in the private list, protobuf member 9, which GetList returns.
 * Combinationinfo and GainPath are stored as the attribute text without further parsing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ProtoBuf;
	[ProtoContract]
	/// <summary>
	/// 材料物品配置
	/// </summary>
	public class MaterialConfig:BaseConfig
	{
	   /// <summary>
	   /// 物品id
	   /// </summary>
	   [ProtoMember(1)]
	   public int Id;
	   /// <summary>
	   /// 名称
	   /// </summary>
	   [ProtoMember(2)]
	   public  string Name;
	   /// <summary>
	   /// 物品描述
	   /// </summary>
	   [ProtoMember(3)]
	   public  string Descript;
	   /// <summary>
	   /// 组合方式
	   /// </summary>
	   [ProtoMember(4)]
	   public  string Combinationinfo;
	   /// <summary>
	   /// 出售定价方式
	   /// </summary>
	   [ProtoMember(5)]
	   public int Pricetype;
	   /// <summary>
	   /// 物品基础售价
	   /// </summary>
	   [ProtoMember(6)]
	   public int PriceFac;
	   /// <summary>
	   /// 获取途径
	   /// </summary>
	   [ProtoMember(7)]
	   public  string GainPath;
	   /// <summary>
	   /// 物品图标
	   /// </summary>
	   [ProtoMember(8)]
	   public  string Icon;


	[ProtoMember(9)]
	private List<MaterialConfig> list; 
	
	[ProtoIgnore]
    public readonly string urlKey = "MaterialConfig";


	public MaterialConfig(){}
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

        // Each Parse that gets past the guards starts a new list, replacing any earlier rows.
        this.list = new List<MaterialConfig>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].GetType().Equals(typeof(XmlElement)))
            {
                XmlElement xmlElement = (XmlElement)list[i];
                var entry = (new MaterialConfig());
				entry.Id=int.Parse(xmlElement.GetAttribute("Id"));
				entry.Name=xmlElement.GetAttribute("Name");
				entry.Descript=xmlElement.GetAttribute("Descript");
				entry.Combinationinfo=xmlElement.GetAttribute("Combinationinfo");
				// Pricetype and PriceFac must be whole numbers: "1.5" or an empty attribute makes
				// int.Parse throw FormatException, and a value beyond the int range throws
				// OverflowException.
				entry.Pricetype=int.Parse(xmlElement.GetAttribute("Pricetype"));
				entry.PriceFac=int.Parse(xmlElement.GetAttribute("PriceFac"));
				entry.GainPath=xmlElement.GetAttribute("GainPath");
				entry.Icon=xmlElement.GetAttribute("Icon");

                this.list.Add(entry);
            }
        }
    }
    public List<MaterialConfig> GetList()
    {
        return list;
    }
    }
