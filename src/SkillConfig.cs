/*
 * Parses skill definitions: each XML child element gives id, name, icon, description, short text,
 * charge, skill texture, skill type and type description. Only Id, Charge and SkillType are
 * numeric; the rest stay as raw strings.
 */
using System.Xml;
using System.Collections.Generic;  
using ProtoBuf;
[ProtoContract]
public class SkillConfig:BaseConfig
{
		//数据存储
		[ProtoMember(1)]
		public int Id;
		[ProtoMember(2)]
		public string Name;
		[ProtoMember(3)]
		public string Icon;
		[ProtoMember(4)]
		public string Descript;
		[ProtoMember(5)]
		public string Short;
		[ProtoMember(6)]
		public int Charge;
		[ProtoMember(7)]
		public string SkillTex;
		[ProtoMember(8)]
		public int SkillType;
		[ProtoMember(9)]
		public string TypeDescript;
		[ProtoMember(10)]
		private List<SkillConfig> list;

        [ProtoIgnore]
		public readonly string urlKey = "SkillConfig";

        public override void Parse(XmlNode node)
        {
			base.Parse(node);
			if (node == null) return;
            XmlNodeList childNodes = node.ChildNodes;
			if (childNodes == null || childNodes.Count == 0) return;
            // Allocated after the child check, so an empty node keeps whatever list was there
            // before.
            list = new List<SkillConfig>();
			for (int i = 0; i < childNodes.Count; i++)
            {
                if (!childNodes[i].GetType().Equals(typeof(XmlElement)))
                {
                    continue;
                }
                XmlElement xmlElement = (XmlElement)childNodes[i];
				SkillConfig config = new SkillConfig();
				// Id, Charge and SkillType use int.Parse, so non-numeric text in any of them
				// throws and stops the parse.
				config.Id = int.Parse(xmlElement.GetAttribute("Id"));
				config.Name = xmlElement.GetAttribute("Name");
				config.Icon = xmlElement.GetAttribute("Icon");
				config.Descript = xmlElement.GetAttribute("Descript");
				config.Short = xmlElement.GetAttribute("Short");
				config.Charge = int.Parse(xmlElement.GetAttribute("Charge"));
				config.SkillTex = xmlElement.GetAttribute("SkillTex");
				config.SkillType = int.Parse(xmlElement.GetAttribute("SkillType"));
				config.TypeDescript = xmlElement.GetAttribute("TypeDescript");
                list.Add(config);
            }
        }

        public List<SkillConfig> GetList()
        {
			return list;
        }
}
