/*
 * Parses a role attribute table in which each XML child element becomes one RoleAttrConfig row
 * with id, name, sex, position, type, height, specialty and skill text. The same class serves as
 * both row and table: only the instance that Parse runs on holds the row list, and each row's own
 * list stays null.
 */
using System.Xml;
using System.Collections.Generic;  
using ProtoBuf; 
[ProtoContract]
public class RoleAttrConfig:BaseConfig
{
		//数据存储
		[ProtoMember(1)]
		public int Id;
		[ProtoMember(2)]
		public string Name;
		[ProtoMember(3)]
		public string Sex;
		[ProtoMember(4)]
		public int Pos;
		[ProtoMember(5)]
		public string Type;
		[ProtoMember(6)]
		public int Height;
		[ProtoMember(7)]
		public string GoodAt;
		[ProtoMember(8)]
		public string Skill;
		[ProtoMember(9)]
		private List<RoleAttrConfig> list;

        [ProtoIgnore]
		public readonly string urlKey = "RoleAttrConfig";

        public override void Parse(XmlNode node)
        {
			base.Parse(node);
			if (node == null) return;
            XmlNodeList childNodes = node.ChildNodes;
			if (childNodes == null || childNodes.Count == 0) return;
            // Created only after the child check, so a node without children leaves any earlier
            // list, or null, in place.
            list = new List<RoleAttrConfig>();
			for (int i = 0; i < childNodes.Count; i++)
            {
                if (!childNodes[i].GetType().Equals(typeof(XmlElement)))
                {
                    continue;
                }
                XmlElement xmlElement = (XmlElement)childNodes[i];
				RoleAttrConfig config = new RoleAttrConfig();
				// Id, Pos and Height go through int.Parse, so a missing or non-numeric value
				// throws and abandons the remaining rows.
				config.Id = int.Parse(xmlElement.GetAttribute("Id"));
				config.Name = xmlElement.GetAttribute("Name");
				config.Sex = xmlElement.GetAttribute("Sex");
				config.Pos = int.Parse(xmlElement.GetAttribute("Pos"));
				config.Type = xmlElement.GetAttribute("Type");
				config.Height = int.Parse(xmlElement.GetAttribute("Height"));
				config.GoodAt = xmlElement.GetAttribute("GoodAt");
				config.Skill = xmlElement.GetAttribute("Skill");
                list.Add(config);
            }
        }

        public List<RoleAttrConfig> GetList()
        {
			return list;
        }
}
