/*
 * Parses rows linking a job id and level to a skill id, all integers, one per XML child element,
 * into the parsing instance's private list.
 */
using System.Xml;
using System.Collections.Generic;  
using ProtoBuf;
[ProtoContract]
public class SkillUnlockConfig:BaseConfig
{
		//数据存储
		[ProtoMember(1)]
		public int JobId;
		[ProtoMember(2)]
		public int Level;
		[ProtoMember(3)]
		public int SkillId;
		[ProtoMember(4)]
		private List<SkillUnlockConfig> list;

        [ProtoIgnore]
		public readonly string urlKey = "SkillUnlockConfig";

        public override void Parse(XmlNode node)
        {
			base.Parse(node);
			if (node == null) return;
            XmlNodeList childNodes = node.ChildNodes;
			if (childNodes == null || childNodes.Count == 0) return;
            // Rebuilt on each Parse of a node with children, so earlier rows are dropped.
            list = new List<SkillUnlockConfig>();
			for (int i = 0; i < childNodes.Count; i++)
            {
                if (!childNodes[i].GetType().Equals(typeof(XmlElement)))
                {
                    continue;
                }
                XmlElement xmlElement = (XmlElement)childNodes[i];
				SkillUnlockConfig config = new SkillUnlockConfig();
				// All three columns go through int.Parse, so any missing value throws.
				config.JobId = int.Parse(xmlElement.GetAttribute("JobId"));
				config.Level = int.Parse(xmlElement.GetAttribute("Level"));
				config.SkillId = int.Parse(xmlElement.GetAttribute("SkillId"));
                list.Add(config);
            }
        }

        public List<SkillUnlockConfig> GetList()
        {
			return list;
        }
}
