/*
 * Turns an XML node of head entries into a list of HeadConfig rows, each with an Id, Name and Icon
 * taken from a child element's attributes. The table instance keeps the rows in the list that
 * protobuf saves as member 4 and GetList returns.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ProtoBuf;
	[ProtoContract]
	/// <summary>
	/// 玩家头像配置
	/// </summary>
	public class HeadConfig:BaseConfig
	{
	   /// <summary>
	   /// 头像ID
	   /// </summary>
	   [ProtoMember(1)]
	   public int Id;
	   /// <summary>
	   /// 名称
	   /// </summary>
	   [ProtoMember(2)]
	   public  string Name;
	   /// <summary>
	   /// 头像图标
	   /// </summary>
	   [ProtoMember(3)]
	   public  string Icon;


	[ProtoMember(4)]
	private List<HeadConfig> list; 
	
	[ProtoIgnore]
    public readonly string urlKey = "HeadConfig";


	public HeadConfig(){}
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

        this.list = new List<HeadConfig>();
        for (int i = 0; i < list.Count; i++)
        {
            // Only XmlElement children count as rows, so comments and whitespace between entries
            // are skipped.
            if (list[i].GetType().Equals(typeof(XmlElement)))
            {
                XmlElement xmlElement = (XmlElement)list[i];
                var entry = (new HeadConfig());
				// An Id that is absent or not an integer throws and stops the parse.
				entry.Id=int.Parse(xmlElement.GetAttribute("Id"));
				entry.Name=xmlElement.GetAttribute("Name");
				entry.Icon=xmlElement.GetAttribute("Icon");

                this.list.Add(entry);
            }
        }
    }
    public List<HeadConfig> GetList()
    {
        return list;
    }
    }
