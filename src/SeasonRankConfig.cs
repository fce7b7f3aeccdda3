/*
 * Parses season ranks as rows of level, name and star count, one per XML child element, kept in
 * the parsing instance's private list and returned by GetList as is.
 */
using System.Xml;
using System.Collections.Generic;  
using ProtoBuf; 
[ProtoContract]
public class SeasonRankConfig:BaseConfig
{
		//数据存储
		[ProtoMember(1)]
		public int Level;
		[ProtoMember(2)]
		public string Name;
		[ProtoMember(3)]
		public int Star;
		[ProtoMember(4)]
		private List<SeasonRankConfig> list;

        [ProtoIgnore]
		public readonly string urlKey = "SeasonRankConfig";

        public override void Parse(XmlNode node)
        {
			base.Parse(node);
			if (node == null) return;
            XmlNodeList childNodes = node.ChildNodes;
			if (childNodes == null || childNodes.Count == 0) return;
            // Replaced, not appended to, on each Parse of a node that has children.
            list = new List<SeasonRankConfig>();
			for (int i = 0; i < childNodes.Count; i++)
            {
                if (!childNodes[i].GetType().Equals(typeof(XmlElement)))
                {
                    continue;
                }
                XmlElement xmlElement = (XmlElement)childNodes[i];
				SeasonRankConfig config = new SeasonRankConfig();
				// Level and Star must be integer text; int.Parse throws otherwise and the loop
				// stops at that row.
				config.Level = int.Parse(xmlElement.GetAttribute("Level"));
				config.Name = xmlElement.GetAttribute("Name");
				config.Star = int.Parse(xmlElement.GetAttribute("Star"));
                list.Add(config);
            }
        }

        public List<SeasonRankConfig> GetList()
        {
			return list;
        }
}
