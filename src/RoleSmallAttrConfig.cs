/*
 * Parses a finer attribute table, each row tagged with a position and level and carrying
 * endurance, movement, dribbling, shooting, passing and defending columns, one row per XML child
 * element. Rows land in the parsing instance's private list, tagged for protobuf-net, and each
 * row's own list is left null. GetList returns that list itself, which is null until a Parse with
 * children or a deserialization fills it.
 */
using System.Xml;
using System.Globalization;
using System.Collections.Generic;  
using ProtoBuf; 
[ProtoContract]
public class RoleSmallAttrConfig:BaseConfig
{
		//数据存储
		[ProtoMember(1)]
		public int pos;
		[ProtoMember(2)]
		public int level;
		[ProtoMember(3)]
		public float endurance;
		[ProtoMember(4)]
		public float speed;
		[ProtoMember(5)]
		public float power;
		[ProtoMember(6)]
		public float boundce;
		[ProtoMember(7)]
		public float agile;
		[ProtoMember(8)]
		public float dribbleSpeed;
		[ProtoMember(9)]
		public float dribbleTec;
		[ProtoMember(10)]
		public float ShootPower;
		[ProtoMember(11)]
		public int shootTec;
		[ProtoMember(12)]
		public int pass;
		[ProtoMember(13)]
		public int steals;
		[ProtoMember(14)]
		public float slidingTackle;
		[ProtoMember(15)]
		public float marker;
		[ProtoMember(16)]
		public float intercept;
		[ProtoMember(17)]
		private List<RoleSmallAttrConfig> list;

        [ProtoIgnore]
		public readonly string urlKey = "RoleSmallAttrConfig";

        public override void Parse(XmlNode node)
        {
			base.Parse(node);
			if (node == null) return;
            XmlNodeList childNodes = node.ChildNodes;
			if (childNodes == null || childNodes.Count == 0) return;
            // Built only after the child check, so a childless node keeps the previous list; a
            // node with children replaces it entirely.
            list = new List<RoleSmallAttrConfig>();
			for (int i = 0; i < childNodes.Count; i++)
            {
                if (!childNodes[i].GetType().Equals(typeof(XmlElement)))
                {
                    continue;
                }
                XmlElement xmlElement = (XmlElement)childNodes[i];
				RoleSmallAttrConfig config = new RoleSmallAttrConfig();
				// Both keys go through int.Parse, so they must be whole numbers in the XML.
				config.pos = int.Parse(xmlElement.GetAttribute("pos"));
				config.level = int.Parse(xmlElement.GetAttribute("level"));
				// All float columns are parsed with the invariant culture.
				config.endurance = float.Parse(xmlElement.GetAttribute("endurance"), CultureInfo.InvariantCulture);
				config.speed = float.Parse(xmlElement.GetAttribute("speed"), CultureInfo.InvariantCulture);
				config.power = float.Parse(xmlElement.GetAttribute("power"), CultureInfo.InvariantCulture);
				// The attribute name is matched exactly as spelled here, so the XML column must be
				// named boundce as well.
				config.boundce = float.Parse(xmlElement.GetAttribute("boundce"), CultureInfo.InvariantCulture);
				config.agile = float.Parse(xmlElement.GetAttribute("agile"), CultureInfo.InvariantCulture);
				config.dribbleSpeed = float.Parse(xmlElement.GetAttribute("dribbleSpeed"), CultureInfo.InvariantCulture);
				config.dribbleTec = float.Parse(xmlElement.GetAttribute("dribbleTec"), CultureInfo.InvariantCulture);
				config.ShootPower = float.Parse(xmlElement.GetAttribute("ShootPower"), CultureInfo.InvariantCulture);
				// shootTec, pass and steals are integers read with int.Parse, unlike the float
				// columns around them, so a value such as "12.5" in any of them throws
				// FormatException and halts the parse with the list only partly filled.
				config.shootTec = int.Parse(xmlElement.GetAttribute("shootTec"));
				config.pass = int.Parse(xmlElement.GetAttribute("pass"));
				config.steals = int.Parse(xmlElement.GetAttribute("steals"));
				config.slidingTackle = float.Parse(xmlElement.GetAttribute("slidingTackle"), CultureInfo.InvariantCulture);
				config.marker = float.Parse(xmlElement.GetAttribute("marker"), CultureInfo.InvariantCulture);
				config.intercept = float.Parse(xmlElement.GetAttribute("intercept"), CultureInfo.InvariantCulture);
                list.Add(config);
            }
        }

        /// <summary>
        /// Returns the shared list, not a copy, so changes made by a caller are seen by every other
        /// caller.
        /// </summary>
        public List<RoleSmallAttrConfig> GetList()
        {
			return list;
        }
}
