/*
 * Parses display data for season ranks: per level, a cup name, Result_Win, Result_Flat and
 * Result_Failure texts, notes, two cup icon names, a super-cup flag and an apply-range string. One
 * row per XML child element goes into the parsing instance's private list, and each row's own list
 * stays null.
 */
using System.Xml;
using System.Collections.Generic;  
using ProtoBuf; 
[ProtoContract]
public class SeasonRankUIConfig:BaseConfig
{
		//数据存储
		[ProtoMember(1)]
		public int Level;
		[ProtoMember(2)]
		public string CupName;
		[ProtoMember(3)]
		public string Result_Win;
		[ProtoMember(4)]
		public string Result_Flat;
		[ProtoMember(5)]
		public string Result_Failure;
		[ProtoMember(6)]
		public string Notes;
		[ProtoMember(7)]
		public string Icon_NormalCup;
		[ProtoMember(8)]
		public string Icon_SuperCup;
		[ProtoMember(9)]
		public int IsSuperCup;
		[ProtoMember(10)]
		public string ApplyRange;
		[ProtoMember(11)]
		private List<SeasonRankUIConfig> list;

        [ProtoIgnore]
		public readonly string urlKey = "SeasonRankUIConfig";

        public override void Parse(XmlNode node)
        {
			base.Parse(node);
			if (node == null) return;
            XmlNodeList childNodes = node.ChildNodes;
			if (childNodes == null || childNodes.Count == 0) return;
            // Built only after the child check, so a childless node leaves the earlier list in
            // place.
            list = new List<SeasonRankUIConfig>();
			for (int i = 0; i < childNodes.Count; i++)
            {
                if (!childNodes[i].GetType().Equals(typeof(XmlElement)))
                {
                    continue;
                }
                XmlElement xmlElement = (XmlElement)childNodes[i];
				SeasonRankUIConfig config = new SeasonRankUIConfig();
				config.Level = int.Parse(xmlElement.GetAttribute("Level"));
				config.CupName = xmlElement.GetAttribute("CupName");
				config.Result_Win = xmlElement.GetAttribute("Result_Win");
				config.Result_Flat = xmlElement.GetAttribute("Result_Flat");
				config.Result_Failure = xmlElement.GetAttribute("Result_Failure");
				config.Notes = xmlElement.GetAttribute("Notes");
				config.Icon_NormalCup = xmlElement.GetAttribute("Icon_NormalCup");
				config.Icon_SuperCup = xmlElement.GetAttribute("Icon_SuperCup");
				// IsSuperCup is read as an integer, not a boolean, so the XML must hold integer
				// text; a value like "true" makes int.Parse throw.
				config.IsSuperCup = int.Parse(xmlElement.GetAttribute("IsSuperCup"));
				// ApplyRange is kept as the raw attribute string; nothing here splits or checks
				// it.
				config.ApplyRange = xmlElement.GetAttribute("ApplyRange");
                list.Add(config);
            }
        }

        public List<SeasonRankUIConfig> GetList()
        {
			return list;
        }
}
