/*
 * Parses a table of float attributes (dribbling, attack, defend, power, speed, pass), each row
 * tagged with an integer position and level, one row per XML child element. The instance running
 * Parse holds the rows in its private list, which protobuf-net can serialize; each row's own list
 * stays null.
 */
using System.Xml;
using System.Globalization;
using System.Collections.Generic;  
using ProtoBuf; 
[ProtoContract]
public class RoleBigAttrConfig:BaseConfig
{
		//数据存储
		[ProtoMember(1)]
		public int pos;
		[ProtoMember(2)]
		public int level;
		[ProtoMember(3)]
		public float dribbling;
		[ProtoMember(4)]
		public float attack;
		[ProtoMember(5)]
		public float defend;
		[ProtoMember(6)]
		public float power;
		[ProtoMember(7)]
		public float speed;
		[ProtoMember(8)]
		public float pass;
		[ProtoMember(9)]
		private List<RoleBigAttrConfig> list;

        [ProtoIgnore]
		public readonly string urlKey = "RoleBigAttrConfig";

        public override void Parse(XmlNode node)
        {
			base.Parse(node);
			if (node == null) return;
            XmlNodeList childNodes = node.ChildNodes;
			if (childNodes == null || childNodes.Count == 0) return;
            // Rebuilt on every Parse of a node with children, so parsing twice discards the first
            // rows rather than appending to them.
            list = new List<RoleBigAttrConfig>();
			for (int i = 0; i < childNodes.Count; i++)
            {
                if (!childNodes[i].GetType().Equals(typeof(XmlElement)))
                {
                    continue;
                }
                XmlElement xmlElement = (XmlElement)childNodes[i];
				RoleBigAttrConfig config = new RoleBigAttrConfig();
				// pos and level use int.Parse, so a fractional value such as "2.0" there throws
				// instead of being rounded.
				config.pos = int.Parse(xmlElement.GetAttribute("pos"));
				config.level = int.Parse(xmlElement.GetAttribute("level"));
				// All float columns are parsed with the invariant culture.
				config.dribbling = float.Parse(xmlElement.GetAttribute("dribbling"), CultureInfo.InvariantCulture);
				config.attack = float.Parse(xmlElement.GetAttribute("attack"), CultureInfo.InvariantCulture);
				config.defend = float.Parse(xmlElement.GetAttribute("defend"), CultureInfo.InvariantCulture);
				config.power = float.Parse(xmlElement.GetAttribute("power"), CultureInfo.InvariantCulture);
				config.speed = float.Parse(xmlElement.GetAttribute("speed"), CultureInfo.InvariantCulture);
				config.pass = float.Parse(xmlElement.GetAttribute("pass"), CultureInfo.InvariantCulture);
                list.Add(config);
            }
        }

        public List<RoleBigAttrConfig> GetList()
        {
			return list;
        }
}
