/*
 * Loads the country table from XML: one CountryConfig acts as the table, and Parse makes a new
 * CountryConfig row from each child element's Id, Name and flagId attributes. The rows go into the
 * private list, which protobuf saves as member 4 and GetList returns.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ProtoBuf;
	[ProtoContract]
	/// <summary>
	/// 国家配置
	/// </summary>
	public class CountryConfig:BaseConfig
	{
	   /// <summary>
	   /// 国家ID
	   /// </summary>
	   [ProtoMember(1)]
	   public int Id;
	   /// <summary>
	   /// 名称
	   /// </summary>
	   [ProtoMember(2)]
	   public  string Name;
	   /// <summary>
	   /// 国旗ID
	   /// </summary>
	   [ProtoMember(3)]
	   public  string flagId;


	[ProtoMember(4)]
	private List<CountryConfig> list; 
	
	[ProtoIgnore]
    public readonly string urlKey = "CountryConfig";


	public CountryConfig(){}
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

        // The list is created only after both guards pass, so GetList returns null when no node or
        // no children were seen, and each later successful Parse replaces the earlier rows.
        this.list = new List<CountryConfig>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].GetType().Equals(typeof(XmlElement)))
            {
                XmlElement xmlElement = (XmlElement)list[i];
                var entry = (new CountryConfig());
				entry.Id=int.Parse(xmlElement.GetAttribute("Id"));
				entry.Name=xmlElement.GetAttribute("Name");
				entry.flagId=xmlElement.GetAttribute("flagId");

                this.list.Add(entry);
            }
        }
    }
    public List<CountryConfig> GetList()
    {
        return list;
    }
    }
