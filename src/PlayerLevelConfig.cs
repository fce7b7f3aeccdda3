/*
 * Reads the player level table from XML, which has two kinds of section: an LvExp element whose
 * children give LV and EXP pairs, and a Factor element whose children give win, lost and flat
 * values. Parse checks each child element of the node by name and hands it to ParseLvExpNode or
 * ParseFactorNode, each of which builds its own list. GetLvExpList and GetFactorList return those
 * lists, which protobuf stores as members 1 and 2.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ProtoBuf;
	[ProtoContract]
	[ProtoInclude(2,typeof(Factor))]
	[ProtoInclude(1,typeof(LvExp))]
	/// <summary>
	/// 玩家经验等级配置表
	/// </summary>
	public class PlayerLevelConfig:BaseConfig
	{
		[ProtoContract]
		public class LvExp
		{
		   /// <summary>
		   /// 玩家等级
		   /// </summary>
		   [ProtoMember(1)]
		   public int LV;
		   /// <summary>
		   /// 经验最大值
		   /// </summary>
		   [ProtoMember(2)]
		   public int EXP;
		}
		[ProtoContract]
		public class Factor
		{
		   /// <summary>
		   /// win经验系数
		   /// </summary>
		   [ProtoMember(1)]
		   public int win;
		   /// <summary>
		   /// lost经验系数
		   /// </summary>
		   [ProtoMember(2)]
		   public int lost;
		   /// <summary>
		   /// flat经验系数
		   /// </summary>
		   [ProtoMember(3)]
		   public int flat;
		}

	[ProtoMember(1)]
	private List<LvExp> LvExpNodeList;
	
	[ProtoMember(2)]
	private List<Factor> FactorNodeList;
	
	[ProtoIgnore]
    public readonly string urlKey = "PlayerLevelConfig";


	public PlayerLevelConfig(){}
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
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].GetType().Equals(typeof(XmlElement)))
            {
                XmlElement xmlElement = (XmlElement)list[i];
                // Names are compared exactly, so any other child element is ignored, and a missing
                // section leaves its getter returning null.
                if(xmlElement.Name == "LvExp")
					ParseLvExpNode(xmlElement);
                if(xmlElement.Name == "Factor")
					ParseFactorNode(xmlElement);
            }
        }
    }
	public void ParseLvExpNode(XmlNode node)
	{
        if (node == null)
        {
            return;
        }

        XmlNodeList list = node.ChildNodes;
        if (list == null || list.Count == 0)
        {
            return;
        }

        // Each non-empty section starts a new list, so with two LvExp sections only the last
        // non-empty one's rows remain. For example, for <LvExp><row LV="2" EXP="300"/></LvExp> the
        // list holds one entry with LV 2 and EXP 300.
        this.LvExpNodeList = new List<LvExp>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].GetType().Equals(typeof(XmlElement)))
            {
                XmlElement xmlElement = (XmlElement)list[i];
                var entry = (new LvExp());
				entry.LV=int.Parse(xmlElement.GetAttribute("LV"));
				entry.EXP=int.Parse(xmlElement.GetAttribute("EXP"));

                this.LvExpNodeList.Add(entry);
            }
        }
	}
    public List<LvExp> GetLvExpList()
    {
        return LvExpNodeList;
    }
	public void ParseFactorNode(XmlNode node)
	{
        if (node == null)
        {
            return;
        }

        XmlNodeList list = node.ChildNodes;
        if (list == null || list.Count == 0)
        {
            return;
        }

        // Child element names are not checked here: every element child of the Factor section
        // becomes a row, and its win, lost and flat values must all be integers.
        this.FactorNodeList = new List<Factor>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].GetType().Equals(typeof(XmlElement)))
            {
                XmlElement xmlElement = (XmlElement)list[i];
                var entry = (new Factor());
				entry.win=int.Parse(xmlElement.GetAttribute("win"));
				entry.lost=int.Parse(xmlElement.GetAttribute("lost"));
				entry.flat=int.Parse(xmlElement.GetAttribute("flat"));

                this.FactorNodeList.Add(entry);
            }
        }
	}
    public List<Factor> GetFactorList()
    {
        return FactorNodeList;
    }
    }
