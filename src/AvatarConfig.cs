/// <summary>
/// NO READ END
/// </summary>

using System;
using System.Collections.Generic;
using System.Xml;
using ProtoBuf;


/// <summary>
/// Holds six record lists, one per nested record type, filled from an XML node by Parse and
/// returned by the Get*List methods. The lists are the protobuf-net members, so a parsed instance
/// can be serialized and read back without the XML.
/// </summary>
[ProtoContract]
[ProtoInclude(1,typeof(Body))]
[ProtoInclude(2,typeof(Suit))]
[ProtoInclude(6,typeof(Partres))]
[ProtoInclude(3,typeof(Partgroup))]
[ProtoInclude(5,typeof(Backpack))]
[ProtoInclude(4,typeof(Hand))]
public class AvatarConfig : BaseConfig
{
	/// <summary>
	/// Excluded from protobuf serialization, so its value comes only from this initializer and
	/// never from a stream.
	/// </summary>
	[ProtoIgnore]
	public readonly string urlKey = "AvatarConfig";
	/// <summary>
	/// One record per child element of a Body section. Each field is read from the attribute of the
	/// same name in ParseBodyNode. The ProtoMember numbers are the wire tags: renumbering one means
	/// data serialized earlier no longer loads into the same field.
	/// </summary>
	[ProtoContract]
	public class Body
	{
		[ProtoMember(1)]
		public int Id;
		[ProtoMember(2)]
		public string Name;
		[ProtoMember(3)]
		public string Descript;
		[ProtoMember(4)]
		public int PriceType;
		[ProtoMember(5)]
		public int Price;
		[ProtoMember(6)]
		public int ExpiredTime;
		[ProtoMember(7)]
		public int UsageExpiredTime;
		[ProtoMember(8)]
		public float Height;
		[ProtoMember(9)]
		public int JobLimit;
		[ProtoMember(10)]
		public int Sex;
		[ProtoMember(11)]
		public string AttributeBonus;
		[ProtoMember(12)]
		public int Shape;
		[ProtoMember(13)]
		public int Head;
		[ProtoMember(14)]
		public int Hair;
		[ProtoMember(15)]
		public int Hand;
		[ProtoMember(16)]
		public int Skin;
		[ProtoMember(17)]
		public int GoodAt;
		[ProtoMember(18)]
		public string Advantage;
		[ProtoMember(19)]
		public string ModelName;
		[ProtoMember(20)]
		public string Icon;
		[ProtoMember(21)]
		public string BodyShape;
		[ProtoMember(22)]
		public int DefaultSuit;
	};
	/// <summary>
	/// Null until a Body section with child nodes is parsed; tag 1 must stay fixed for earlier
	/// serialized data to load into this list.
	/// </summary>
	[ProtoMember(1)]
	private List<Body> BodyNodeList;
	/// <summary>
	/// Suit records, filled by ParseSuitNode from the attributes of the same names.
	/// </summary>
	[ProtoContract]
	public class Suit
	{
		[ProtoMember(1)]
		public int Id;
		[ProtoMember(2)]
		public string Name;
		[ProtoMember(3)]
		public string Descript;
		/// <summary>
		/// Kept as the raw attribute text, unlike the integer fields, so no parsing or format check
		/// happens on it.
		/// </summary>
		[ProtoMember(4)]
		public string PartGroupId;
		[ProtoMember(5)]
		public int ExpiredTime;
		[ProtoMember(6)]
		public int UsageExpiredTime;
		[ProtoMember(7)]
		public int JobLimit;
		[ProtoMember(8)]
		public int Sex;
		[ProtoMember(9)]
		public int IsDefault;
	};
	/// <summary>
	/// Null until a Suit section with child nodes is parsed.
	/// </summary>
	[ProtoMember(2)]
	private List<Suit> SuitNodeList;
	/// <summary>
	/// Partgroup records. Pricetype is spelled with a lower-case t here and in the attribute that
	/// ParsePartgroupNode reads, so the two must change together.
	/// </summary>
	[ProtoContract]
	public class Partgroup
	{
		[ProtoMember(1)]
		public int Id;
		[ProtoMember(2)]
		public int Hair;
		[ProtoMember(3)]
		public int Head;
		[ProtoMember(4)]
		public int Hand;
		[ProtoMember(5)]
		public int Cloth;
		[ProtoMember(6)]
		public int Pants;
		[ProtoMember(7)]
		public int Shoes;
		[ProtoMember(8)]
		public string Materials;
		[ProtoMember(9)]
		public int Pricetype;
		[ProtoMember(10)]
		public int Price;
	};
	/// <summary>
	/// Null until a Partgroup section with child nodes is parsed.
	/// </summary>
	[ProtoMember(3)]
	private List<Partgroup> PartgroupNodeList;
	/// <summary>
	/// Hand records, filled by ParseHandNode.
	/// </summary>
	[ProtoContract]
	public class Hand
	{
		[ProtoMember(1)]
		public int Id;
		[ProtoMember(2)]
		public string Name;
		[ProtoMember(3)]
		public string Descript;
		[ProtoMember(4)]
		public int Partid;
		[ProtoMember(5)]
		public int ExpiredTime;
		[ProtoMember(6)]
		public int UsageExpiredTime;
		[ProtoMember(7)]
		public int BodyId;
		[ProtoMember(8)]
		public int Sex;
		[ProtoMember(9)]
		public int PriceType;
		[ProtoMember(10)]
		public int Price;
		[ProtoMember(11)]
		public string Icon;
	};
	/// <summary>
	/// Null until a Hand section with child nodes is parsed.
	/// </summary>
	[ProtoMember(4)]
	private List<Hand> HandNodeList;
	/// <summary>
	/// Backpack records. Unlike Hand, it has GenderLimit instead of Sex, plus Materialid and
	/// Materialcount, all parsed as integers.
	/// </summary>
	[ProtoContract]
	public class Backpack
	{
		[ProtoMember(1)]
		public int Id;
		[ProtoMember(2)]
		public string Name;
		[ProtoMember(3)]
		public string Descript;
		[ProtoMember(4)]
		public int Partid;
		[ProtoMember(5)]
		public int ExpiredTime;
		[ProtoMember(6)]
		public int UsageExpiredTime;
		[ProtoMember(7)]
		public int BodyId;
		[ProtoMember(8)]
		public int GenderLimit;
		[ProtoMember(9)]
		public int Materialid;
		[ProtoMember(10)]
		public int Materialcount;
		[ProtoMember(11)]
		public int PriceType;
		[ProtoMember(12)]
		public int Price;
		[ProtoMember(13)]
		public string Icon;
	};
	/// <summary>
	/// Null until a Backpack section with child nodes is parsed.
	/// </summary>
	[ProtoMember(5)]
	private List<Backpack> BackpackNodeList;
	/// <summary>
	/// Partres records: two integer ids and two strings kept as raw attribute text.
	/// </summary>
	[ProtoContract]
	public class Partres
	{
		[ProtoMember(1)]
		public int Id;
		[ProtoMember(2)]
		public int Partid;
		[ProtoMember(3)]
		public string Model;
		[ProtoMember(4)]
		public string Texture;
	};
	/// <summary>
	/// Null until a Partres section with child nodes is parsed.
	/// </summary>
	[ProtoMember(6)]
	private List<Partres> PartresNodeList;

	//解析
	public override void Parse(XmlNode node)
    {
		// BaseConfig.Parse is empty, so this call adds no work. It runs before the null check, so
		// an override of it would also receive a null node.
		base.Parse(node);
		if (node == null)
			return;
        XmlNodeList nodes = node.ChildNodes;
		// A root with no children leaves every list as it was, which is null on a fresh instance.
		if (nodes == null || nodes.Count == 0)
			return;
		for (int i = 0; i < nodes.Count; i++)
		{
			// Comments, whitespace and text nodes are skipped. The comparison is on the exact
			// runtime type, so only nodes whose type is XmlElement itself get through.
			if (!nodes[i].GetType().Equals(typeof(XmlElement))) {continue;}
			XmlElement ele = (XmlElement)nodes[i];
			// Names are matched case-sensitively, and an unknown name is ignored. If a section
			// name appears twice, the later section replaces the earlier list. For example, Suit
			// sections with 3 and then 2 children leave 2 Suits. A second Suit section with no
			// children returns early and keeps the 3.
			if (ele.Name == "Body")
			{
				ParseBodyNode(ele);
			}
			if (ele.Name == "Suit")
			{
				ParseSuitNode(ele);
			}
			if (ele.Name == "Partgroup")
			{
				ParsePartgroupNode(ele);
			}
			if (ele.Name == "Hand")
			{
				ParseHandNode(ele);
			}
			if (ele.Name == "Backpack")
			{
				ParseBackpackNode(ele);
			}
			if (ele.Name == "Partres")
			{
				ParsePartresNode(ele);
			}
		}
	}

	//解析 Body 节点
	public void ParseBodyNode(XmlNode node)
	{
		if (node == null)
			return;
		XmlNodeList nodes = node.ChildNodes;
		if (nodes == null || nodes.Count == 0)
			return;
		// The list is replaced on every call with a non-empty section, so records never pile up
		// across calls. A section holding only whitespace or comments yields an empty list, not
		// null.
		BodyNodeList = new List<Body>();
		for (int i = 0; i < nodes.Count; i++)
		{
			if (!nodes[i].GetType().Equals(typeof(XmlElement))) {continue;}
			XmlElement ele = (XmlElement)nodes[i];
			Body item = new Body();
			// Each numeric attribute must be present and hold a valid integer. A missing attribute
			// or non-numeric text makes int.Parse throw FormatException, and a value beyond the
			// int range throws OverflowException. Either exception escapes Parse and leaves
			// BodyNodeList holding only the records added before the bad element.
			item.Id = int.Parse(ele.GetAttribute("Id"));
			item.Name = (string)ele.GetAttribute("Name");
			item.Descript = (string)ele.GetAttribute("Descript");
			item.PriceType = int.Parse(ele.GetAttribute("PriceType"));
			item.Price = int.Parse(ele.GetAttribute("Price"));
			item.ExpiredTime = int.Parse(ele.GetAttribute("ExpiredTime"));
			item.UsageExpiredTime = int.Parse(ele.GetAttribute("UsageExpiredTime"));
			// float.Parse uses the invariant culture, so "1.5" reads the same whatever the device
			// locale.
			item.Height = float.Parse(ele.GetAttribute("Height"), System.Globalization.CultureInfo.InvariantCulture);
			item.JobLimit = int.Parse(ele.GetAttribute("JobLimit"));
			item.Sex = int.Parse(ele.GetAttribute("Sex"));
			item.AttributeBonus = (string)ele.GetAttribute("AttributeBonus");
			item.Shape = int.Parse(ele.GetAttribute("Shape"));
			item.Head = int.Parse(ele.GetAttribute("Head"));
			item.Hair = int.Parse(ele.GetAttribute("Hair"));
			item.Hand = int.Parse(ele.GetAttribute("Hand"));
			item.Skin = int.Parse(ele.GetAttribute("Skin"));
			item.GoodAt = int.Parse(ele.GetAttribute("GoodAt"));
			item.Advantage = (string)ele.GetAttribute("Advantage");
			item.ModelName = (string)ele.GetAttribute("ModelName");
			item.Icon = (string)ele.GetAttribute("Icon");
			item.BodyShape = (string)ele.GetAttribute("BodyShape");
			item.DefaultSuit = int.Parse(ele.GetAttribute("DefaultSuit"));
			// Records keep document order. Duplicate Ids are kept as separate entries, since
			// nothing here indexes by Id.
			BodyNodeList.Add(item);
		}
	}

	//获取 Body 列表
	public List<Body> GetBodyList()
	{
		// Returns the stored list itself, so callers share and can change this instance. Returns
		// null if no Body section with children was parsed.
		return BodyNodeList;
	}

	//解析 Suit 节点
	public void ParseSuitNode(XmlNode node)
	{
		if (node == null)
			return;
		XmlNodeList nodes = node.ChildNodes;
		if (nodes == null || nodes.Count == 0)
			return;
		// Replaced per non-empty section, as with BodyNodeList.
		SuitNodeList = new List<Suit>();
		for (int i = 0; i < nodes.Count; i++)
		{
			if (!nodes[i].GetType().Equals(typeof(XmlElement))) {continue;}
			XmlElement ele = (XmlElement)nodes[i];
			Suit item = new Suit();
			item.Id = int.Parse(ele.GetAttribute("Id"));
			item.Name = (string)ele.GetAttribute("Name");
			item.Descript = (string)ele.GetAttribute("Descript");
			item.PartGroupId = (string)ele.GetAttribute("PartGroupId");
			item.ExpiredTime = int.Parse(ele.GetAttribute("ExpiredTime"));
			item.UsageExpiredTime = int.Parse(ele.GetAttribute("UsageExpiredTime"));
			item.JobLimit = int.Parse(ele.GetAttribute("JobLimit"));
			item.Sex = int.Parse(ele.GetAttribute("Sex"));
			// Parsed as an integer, not a boolean, so the XML must hold a number such as 0 or 1;
			// the text "true" would throw.
			item.IsDefault = int.Parse(ele.GetAttribute("IsDefault"));
			SuitNodeList.Add(item);
		}
	}

	//获取 Suit 列表
	public List<Suit> GetSuitList()
	{
		// Returns the shared list, or null, as GetBodyList does.
		return SuitNodeList;
	}

	//解析 Partgroup 节点
	public void ParsePartgroupNode(XmlNode node)
	{
		if (node == null)
			return;
		XmlNodeList nodes = node.ChildNodes;
		if (nodes == null || nodes.Count == 0)
			return;
		// Replaced per non-empty section, as with BodyNodeList.
		PartgroupNodeList = new List<Partgroup>();
		for (int i = 0; i < nodes.Count; i++)
		{
			if (!nodes[i].GetType().Equals(typeof(XmlElement))) {continue;}
			XmlElement ele = (XmlElement)nodes[i];
			Partgroup item = new Partgroup();
			item.Id = int.Parse(ele.GetAttribute("Id"));
			item.Hair = int.Parse(ele.GetAttribute("Hair"));
			item.Head = int.Parse(ele.GetAttribute("Head"));
			item.Hand = int.Parse(ele.GetAttribute("Hand"));
			item.Cloth = int.Parse(ele.GetAttribute("Cloth"));
			item.Pants = int.Parse(ele.GetAttribute("Pants"));
			item.Shoes = int.Parse(ele.GetAttribute("Shoes"));
			item.Materials = (string)ele.GetAttribute("Materials");
			// Reads "Pricetype" exactly. An element spelling it "PriceType", as the other sections
			// do, counts as missing, and int.Parse throws.
			item.Pricetype = int.Parse(ele.GetAttribute("Pricetype"));
			item.Price = int.Parse(ele.GetAttribute("Price"));
			PartgroupNodeList.Add(item);
		}
	}

	//获取 Partgroup 列表
	public List<Partgroup> GetPartgroupList()
	{
		// Returns the shared list, or null if no Partgroup section was parsed.
		return PartgroupNodeList;
	}

	//解析 Hand 节点
	public void ParseHandNode(XmlNode node)
	{
		if (node == null)
			return;
		XmlNodeList nodes = node.ChildNodes;
		if (nodes == null || nodes.Count == 0)
			return;
		// Replaced per non-empty section, as with BodyNodeList.
		HandNodeList = new List<Hand>();
		for (int i = 0; i < nodes.Count; i++)
		{
			if (!nodes[i].GetType().Equals(typeof(XmlElement))) {continue;}
			XmlElement ele = (XmlElement)nodes[i];
			Hand item = new Hand();
			item.Id = int.Parse(ele.GetAttribute("Id"));
			item.Name = (string)ele.GetAttribute("Name");
			item.Descript = (string)ele.GetAttribute("Descript");
			item.Partid = int.Parse(ele.GetAttribute("Partid"));
			item.ExpiredTime = int.Parse(ele.GetAttribute("ExpiredTime"));
			item.UsageExpiredTime = int.Parse(ele.GetAttribute("UsageExpiredTime"));
			item.BodyId = int.Parse(ele.GetAttribute("BodyId"));
			item.Sex = int.Parse(ele.GetAttribute("Sex"));
			item.PriceType = int.Parse(ele.GetAttribute("PriceType"));
			item.Price = int.Parse(ele.GetAttribute("Price"));
			item.Icon = (string)ele.GetAttribute("Icon");
			HandNodeList.Add(item);
		}
	}

	//获取 Hand 列表
	public List<Hand> GetHandList()
	{
		// Returns the shared list, or null if no Hand section was parsed.
		return HandNodeList;
	}

	//解析 Backpack 节点
	public void ParseBackpackNode(XmlNode node)
	{
		if (node == null)
			return;
		XmlNodeList nodes = node.ChildNodes;
		if (nodes == null || nodes.Count == 0)
			return;
		// Replaced per non-empty section, as with BodyNodeList.
		BackpackNodeList = new List<Backpack>();
		for (int i = 0; i < nodes.Count; i++)
		{
			if (!nodes[i].GetType().Equals(typeof(XmlElement))) {continue;}
			XmlElement ele = (XmlElement)nodes[i];
			Backpack item = new Backpack();
			item.Id = int.Parse(ele.GetAttribute("Id"));
			item.Name = (string)ele.GetAttribute("Name");
			item.Descript = (string)ele.GetAttribute("Descript");
			item.Partid = int.Parse(ele.GetAttribute("Partid"));
			item.ExpiredTime = int.Parse(ele.GetAttribute("ExpiredTime"));
			item.UsageExpiredTime = int.Parse(ele.GetAttribute("UsageExpiredTime"));
			item.BodyId = int.Parse(ele.GetAttribute("BodyId"));
			item.GenderLimit = int.Parse(ele.GetAttribute("GenderLimit"));
			item.Materialid = int.Parse(ele.GetAttribute("Materialid"));
			item.Materialcount = int.Parse(ele.GetAttribute("Materialcount"));
			item.PriceType = int.Parse(ele.GetAttribute("PriceType"));
			item.Price = int.Parse(ele.GetAttribute("Price"));
			item.Icon = (string)ele.GetAttribute("Icon");
			BackpackNodeList.Add(item);
		}
	}

	//获取 Backpack 列表
	public List<Backpack> GetBackpackList()
	{
		// Returns the shared list, or null if no Backpack section was parsed.
		return BackpackNodeList;
	}

	//解析 Partres 节点
	public void ParsePartresNode(XmlNode node)
	{
		if (node == null)
			return;
		XmlNodeList nodes = node.ChildNodes;
		if (nodes == null || nodes.Count == 0)
			return;
		// Replaced per non-empty section, as with BodyNodeList.
		PartresNodeList = new List<Partres>();
		for (int i = 0; i < nodes.Count; i++)
		{
			if (!nodes[i].GetType().Equals(typeof(XmlElement))) {continue;}
			XmlElement ele = (XmlElement)nodes[i];
			Partres item = new Partres();
			item.Id = int.Parse(ele.GetAttribute("Id"));
			item.Partid = int.Parse(ele.GetAttribute("Partid"));
			item.Model = (string)ele.GetAttribute("Model");
			item.Texture = (string)ele.GetAttribute("Texture");
			PartresNodeList.Add(item);
		}
	}

	//获取 Partres 列表
	public List<Partres> GetPartresList()
	{
		// Returns the shared list, or null if no Partres section was parsed.
		return PartresNodeList;
	}
}
