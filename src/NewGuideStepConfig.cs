/*
 * Loads the new-guide steps from XML: each child element becomes a NewGuideStepConfig with integer
 * Id, Type and SortId and its Dialogue text. The steps are added in document order to the private
 * list (protobuf member 5), which GetList returns.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ProtoBuf;
	[ProtoContract]
	/// <summary>
	/// 新手引导步骤
	/// </summary>
	public class NewGuideStepConfig:BaseConfig
	{
	   /// <summary>
	   /// ID
	   /// </summary>
	   [ProtoMember(1)]
	   public int Id;
	   /// <summary>
	   /// 类型
	   /// </summary>
	   [ProtoMember(2)]
	   public int Type;
	   /// <summary>
	   /// 排序
	   /// </summary>
	   [ProtoMember(3)]
	   public int SortId;
	   /// <summary>
	   /// 对话内容
	   /// </summary>
	   [ProtoMember(4)]
	   public  string Dialogue;


	[ProtoMember(5)]
	private List<NewGuideStepConfig> list; 
	
	[ProtoIgnore]
    public readonly string urlKey = "NewGuideStepConfig";


	public NewGuideStepConfig(){}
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

        // Rows keep document order; SortId is stored, but no sorting is done here.
        this.list = new List<NewGuideStepConfig>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].GetType().Equals(typeof(XmlElement)))
            {
                XmlElement xmlElement = (XmlElement)list[i];
                var entry = (new NewGuideStepConfig());
				// Id, Type and SortId each go through int.Parse, so any one of them missing or
				// non-numeric throws for the whole table.
				entry.Id=int.Parse(xmlElement.GetAttribute("Id"));
				entry.Type=int.Parse(xmlElement.GetAttribute("Type"));
				entry.SortId=int.Parse(xmlElement.GetAttribute("SortId"));
				entry.Dialogue=xmlElement.GetAttribute("Dialogue");

                this.list.Add(entry);
            }
        }
    }
    public List<NewGuideStepConfig> GetList()
    {
        return list;
    }
    }
