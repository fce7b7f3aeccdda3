/*
 * Parses slot rows, each an integer id and three slot strings kept as raw text, one row per XML
 * child element, into the parsing instance's private list.
 */
using System.Xml;
using System.Collections.Generic;  
using ProtoBuf;
[ProtoContract]
public class SkillSlotConfig:BaseConfig
{
		//数据存储
		[ProtoMember(1)]
		public int Id;
		[ProtoMember(2)]
		public string Slot_1;
		[ProtoMember(3)]
		public string Slot_2;
		[ProtoMember(4)]
		public string Slot_3;
		[ProtoMember(5)]
		private List<SkillSlotConfig> list;

        [ProtoIgnore]
		public readonly string urlKey = "SkillSlotConfig";

        public override void Parse(XmlNode node)
        {
			base.Parse(node);
			if (node == null) return;
            XmlNodeList childNodes = node.ChildNodes;
			if (childNodes == null || childNodes.Count == 0) return;
            // Replaced on each Parse of a node with children; a childless node leaves the earlier
            // list.
            list = new List<SkillSlotConfig>();
			for (int i = 0; i < childNodes.Count; i++)
            {
                if (!childNodes[i].GetType().Equals(typeof(XmlElement)))
                {
                    continue;
                }
                XmlElement xmlElement = (XmlElement)childNodes[i];
				SkillSlotConfig config = new SkillSlotConfig();
				// Only Id is parsed as a number; the slot attributes are copied unchanged.
				config.Id = int.Parse(xmlElement.GetAttribute("Id"));
				config.Slot_1 = xmlElement.GetAttribute("Slot_1");
				config.Slot_2 = xmlElement.GetAttribute("Slot_2");
				config.Slot_3 = xmlElement.GetAttribute("Slot_3");
                list.Add(config);
            }
        }

        public List<SkillSlotConfig> GetList()
        {
			return list;
        }
}
