/// <summary>
/// NO READ END
/// </summary>

using System;
using System.Collections.Generic;
using System.Xml;
using ProtoBuf;


/// <summary>
/// Each item in list is itself a CityConfig holding only Id and Name. The instance that parses the
/// node serves as the container, and its own Id and Name stay at their defaults.
/// </summary>
[ProtoContract]
public class CityConfig : BaseConfig
{
	[ProtoIgnore]
	public readonly string urlKey = "CityConfig";
	[ProtoMember(1)]
	public int Id;
	[ProtoMember(2)]
	public string Name;
	[ProtoMember(3)]
	List<CityConfig> list;

	//解析
	public override void Parse(XmlNode node)
    {
		base.Parse(node);
		if (node == null)
			return;
        XmlNodeList nodes = node.ChildNodes;
		if (nodes == null || nodes.Count == 0)
			return;
		// Replaced on each call with a non-empty node. Each item's own list stays null, so calling
		// GetList on an item returns null.
		list = new List<CityConfig>();
		for (int i = 0; i < nodes.Count; i++)
		{
			if (!nodes[i].GetType().Equals(typeof(XmlElement))) {continue;}
			XmlElement ele = (XmlElement)nodes[i];
			CityConfig item = new CityConfig();
			item.Id = int.Parse(ele.GetAttribute("Id"));
			item.Name = (string)ele.GetAttribute("Name");
			list.Add(item);
		}
	}

	//获取 CityConfig 列表
	public List<CityConfig> GetList()
	{
		return list;
	}
}
