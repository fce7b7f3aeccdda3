/*
 * Loads new-guide coordinate rows from XML: each child element becomes a NewGuideCoordConfig with
 * an integer Id plus ItemName, three Note and Coord pairs for stages 1 to 3, and BattlePlayers.
 * Every field except Id is copied as the attribute's text, so coordinates and notes are not parsed
 * here. The rows are kept in the private list, protobuf member 10, and returned by GetList.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ProtoBuf;
	[ProtoContract]
	/// <summary>
	/// 新手引导坐标系配置
	/// </summary>
	public class NewGuideCoordConfig:BaseConfig
	{
	   /// <summary>
	   /// ID
	   /// </summary>
	   [ProtoMember(1)]
	   public int Id;
	   /// <summary>
	   /// 子条目名称
	   /// </summary>
	   [ProtoMember(2)]
	   public  string ItemName;
	   /// <summary>
	   /// 坐标还原所用的缩放比例(阶段1备注)
	   /// </summary>
	   [ProtoMember(3)]
	   public  string Note_1;
	   /// <summary>
	   /// 坐标(阶段1)
	   /// </summary>
	   [ProtoMember(4)]
	   public  string Coord_1;
	   /// <summary>
	   /// 坐标还原所用的缩放比例(阶段2备注)
	   /// </summary>
	   [ProtoMember(5)]
	   public  string Note_2;
	   /// <summary>
	   /// 坐标(阶段2)
	   /// </summary>
	   [ProtoMember(6)]
	   public  string Coord_2;
	   /// <summary>
	   /// 坐标还原所用的缩放比例(阶段3备注)
	   /// </summary>
	   [ProtoMember(7)]
	   public  string Note_3;
	   /// <summary>
	   /// 坐标(阶段3)
	   /// </summary>
	   [ProtoMember(8)]
	   public  string Coord_3;
	   /// <summary>
	   /// 出战顺序
	   /// </summary>
	   [ProtoMember(9)]
	   public  string BattlePlayers;


	[ProtoMember(10)]
	private List<NewGuideCoordConfig> list; 
	
	[ProtoIgnore]
    public readonly string urlKey = "NewGuideCoordConfig";


	public NewGuideCoordConfig(){}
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

        this.list = new List<NewGuideCoordConfig>();
        for (int i = 0; i < list.Count; i++)
        {
            // The exact XmlElement type check skips text and comment children, so only real
            // entries become rows.
            if (list[i].GetType().Equals(typeof(XmlElement)))
            {
                XmlElement xmlElement = (XmlElement)list[i];
                var entry = (new NewGuideCoordConfig());
				// Only Id is numeric and can throw on a missing or malformed value; a row lacking
				// a stage's Note or Coord still loads with that field empty.
				entry.Id=int.Parse(xmlElement.GetAttribute("Id"));
				entry.ItemName=xmlElement.GetAttribute("ItemName");
				entry.Note_1=xmlElement.GetAttribute("Note_1");
				entry.Coord_1=xmlElement.GetAttribute("Coord_1");
				entry.Note_2=xmlElement.GetAttribute("Note_2");
				entry.Coord_2=xmlElement.GetAttribute("Coord_2");
				entry.Note_3=xmlElement.GetAttribute("Note_3");
				entry.Coord_3=xmlElement.GetAttribute("Coord_3");
				entry.BattlePlayers=xmlElement.GetAttribute("BattlePlayers");

                this.list.Add(entry);
            }
        }
    }
    public List<NewGuideCoordConfig> GetList()
    {
        return list;
    }
    }
