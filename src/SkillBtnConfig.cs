/*
 * Parses skill-button rows of id, position, status and three integer lists, one row per XML child
 * element, into the parsing instance's private list that GetList hands out directly.
 */
using System.Xml;
using System.Collections.Generic;  
using ProtoBuf;
[ProtoContract]
public class SkillBtnConfig:BaseConfig
{
		//数据存储
		[ProtoMember(1)]
		public int Id;
		[ProtoMember(2)]
		public int Pos;
		[ProtoMember(3)]
		public int Status;
		[ProtoMember(4)]
		public List<int> Btn1List;
		[ProtoMember(5)]
		public List<int> Btn2List;
		[ProtoMember(6)]
		public List<int> Btn3List;
		[ProtoMember(7)]
		private List<SkillBtnConfig> list;

        [ProtoIgnore]
		public readonly string urlKey = "SkillBtnConfig";

        public override void Parse(XmlNode node)
        {
			base.Parse(node);
			if (node == null) return;
            XmlNodeList childNodes = node.ChildNodes;
			if (childNodes == null || childNodes.Count == 0) return;
            // Rebuilt on each Parse of a node with children, replacing rather than merging earlier
            // rows.
            list = new List<SkillBtnConfig>();
			for (int i = 0; i < childNodes.Count; i++)
            {
                if (!childNodes[i].GetType().Equals(typeof(XmlElement)))
                {
                    continue;
                }
                XmlElement xmlElement = (XmlElement)childNodes[i];
				SkillBtnConfig config = new SkillBtnConfig();
				config.Id = int.Parse(xmlElement.GetAttribute("Id"));
				config.Pos = int.Parse(xmlElement.GetAttribute("Pos"));
				// The three Btn attributes share this line with Status; each is split on ':' by
				// ConfigUtils.SpiltConfigNumber into a List<int>, so the XML holds values like
				// "101:102:103".
				config.Status = int.Parse(xmlElement.GetAttribute("Status"));				config.Btn1List = ConfigUtils.SpiltConfigNumber(xmlElement.GetAttribute("Btn1List"),':');				config.Btn2List = ConfigUtils.SpiltConfigNumber(xmlElement.GetAttribute("Btn2List"),':');				config.Btn3List = ConfigUtils.SpiltConfigNumber(xmlElement.GetAttribute("Btn3List"),':');
                list.Add(config);
            }
        }

        public List<SkillBtnConfig> GetList()
        {
			return list;
        }
}
