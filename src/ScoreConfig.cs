/*
 * Parses a score table: each XML child element yields a row of id, special id, team score,
 * personal score, animation, note and action text. Rows go into the parsing instance's private
 * list, which GetList returns directly; the row instances keep a null list of their own.
 */
using System.Xml;
using System.Collections.Generic;  
using ProtoBuf;
[ProtoContract]
public class ScoreConfig:BaseConfig
{
		//数据存储
		[ProtoMember(1)]
		public int Id;
		[ProtoMember(2)]
		public int SpecialId;
		[ProtoMember(3)]
		public int TeamScore;
		[ProtoMember(4)]
		public int PersonalScore;
		[ProtoMember(5)]
		public string Animation;
		[ProtoMember(6)]
		public string Note;
		[ProtoMember(7)]
		public string ActionDescribe;
		[ProtoMember(8)]
		private List<ScoreConfig> list;

        [ProtoIgnore]
		public readonly string urlKey = "ScoreConfig";

        public override void Parse(XmlNode node)
        {
			base.Parse(node);
			if (node == null) return;
            XmlNodeList childNodes = node.ChildNodes;
			if (childNodes == null || childNodes.Count == 0) return;
            // Allocated only once the root has children; otherwise an earlier list, or null,
            // remains.
            list = new List<ScoreConfig>();
			for (int i = 0; i < childNodes.Count; i++)
            {
                if (!childNodes[i].GetType().Equals(typeof(XmlElement)))
                {
                    continue;
                }
                XmlElement xmlElement = (XmlElement)childNodes[i];
				ScoreConfig config = new ScoreConfig();
				// The four numeric columns use int.Parse, so one bad value throws and leaves the
				// rows after it unread.
				config.Id = int.Parse(xmlElement.GetAttribute("Id"));
				config.SpecialId = int.Parse(xmlElement.GetAttribute("SpecialId"));
				config.TeamScore = int.Parse(xmlElement.GetAttribute("TeamScore"));
				config.PersonalScore = int.Parse(xmlElement.GetAttribute("PersonalScore"));
				config.Animation = xmlElement.GetAttribute("Animation");
				config.Note = xmlElement.GetAttribute("Note");
				config.ActionDescribe = xmlElement.GetAttribute("ActionDescribe");
                list.Add(config);
            }
        }

        public List<ScoreConfig> GetList()
        {
			return list;
        }
}
