/*
 * Reads a random-name table from XML into three lists: nicknames, AI name prefixes and AI name
 * suffixes, each row an Id plus one string. Parse walks the root's child elements and hands each
 * section, picked by element name, to its own parser, which builds a fresh list from that
 * section's elements. The getters return the stored lists directly, so every caller shares the
 * same list objects. The lists carry protobuf-net member tags, which lets a parsed table be
 * serialized and restored without going through the XML again.
 */
using System.Xml;
using System.Collections.Generic;  
using ProtoBuf;
[ProtoContract]
[ProtoInclude(1, typeof(RandomNameConfig.NickName))]
[ProtoInclude(2, typeof(RandomNameConfig.AINamePrefix))]
[ProtoInclude(3, typeof(RandomNameConfig.AINameSuffix))]
public class RandomNameConfig:BaseConfig
{
		//数据存储
		[ProtoMember(1)]
		private List<NickName> NickNameNodeList;
		[ProtoMember(2)]
		private List<AINamePrefix> AINamePrefixNodeList;
		[ProtoMember(3)]
		private List<AINameSuffix> AINameSuffixNodeList;

	    [ProtoContract]
	    public class NickName{
			[ProtoMember(1)]
			public int Id;
			[ProtoMember(2)]
			public string Name;
		}

	    [ProtoContract]
	    public class AINamePrefix{
			[ProtoMember(1)]
			public int Id;
			[ProtoMember(2)]
			public string Prefix;
		}

	    [ProtoContract]
	    public class AINameSuffix{
			[ProtoMember(1)]
			public int Id;
			[ProtoMember(2)]
			public string Suffix;
		}

        /// <summary>
        /// Excluded from protobuf serialization, so only the three lists travel with a serialized
        /// table.
        /// </summary>
        [ProtoIgnore]
		public readonly string urlKey = "RandomNameConfig";

        public override void Parse(XmlNode node)
        {
            base.Parse(node);
            if (node == null) return;
            XmlNodeList childNodes = node.ChildNodes;
            if (childNodes == null || childNodes.Count == 0) return;
            for (int i = 0; i < childNodes.Count; i++)
            {
                // Whitespace, comment and text nodes are skipped; only element nodes reach the
                // name checks.
                if (!childNodes[i].GetType().Equals(typeof(XmlElement)))
                {
                    continue;
                }
                XmlElement xmlElement = (XmlElement)childNodes[i];
				// Names are compared case-sensitively, and an element matching none of the three
				// is ignored. A section may appear twice; a later one with rows replaces the list
				// built from the earlier one.
				if ( xmlElement.Name == "NickName")
                {
                    ParseNickNameNode(xmlElement);
                }
				if ( xmlElement.Name == "AINamePrefix")
                {
                    ParseAINamePrefixNode(xmlElement);
                }
				if ( xmlElement.Name == "AINameSuffix")
                {
                    ParseAINameSuffixNode(xmlElement);
                }
            }
        }

        public void ParseNickNameNode(XmlNode node)
        {
			if (node == null) return;
			XmlNodeList morenodes = node.ChildNodes;
			if (morenodes == null || morenodes.Count == 0) return;
			// The list is replaced only when the section has child nodes, so an empty section
			// keeps whatever list was there before, null on a fresh instance.
			NickNameNodeList = new List<NickName>();
			for (int i = 0; i < morenodes.Count; i++)
			{
				if (!morenodes[i].GetType().Equals(typeof(XmlElement)))
				{
					continue;
				}
				XmlElement morenode  = (XmlElement)morenodes[i];
				NickName config = new NickName();
				// int.Parse throws on a missing or non-numeric Id, which stops the whole Parse
				// midway with earlier sections and the rows read so far already stored.
				config.Id = int.Parse(morenode.GetAttribute("Id"));
				config.Name = morenode.GetAttribute("Name");
				NickNameNodeList.Add(config);
			}
        }

        /// <summary>
        /// Returns the stored list itself, not a copy; it is null until a NickName section with
        /// children is parsed or the object is deserialized.
        /// </summary>
        public List<NickName> GetNickNameList()
        {
			return NickNameNodeList;
        }

        public void ParseAINamePrefixNode(XmlNode node)
        {
			if (node == null) return;
			XmlNodeList morenodes = node.ChildNodes;
			if (morenodes == null || morenodes.Count == 0) return;
			// Same rule as the nickname list: a new list is made only when the section has
			// children, and a bad Id below throws out of Parse.
			AINamePrefixNodeList = new List<AINamePrefix>();
			for (int i = 0; i < morenodes.Count; i++)
			{
				if (!morenodes[i].GetType().Equals(typeof(XmlElement)))
				{
					continue;
				}
				XmlElement morenode  = (XmlElement)morenodes[i];
				AINamePrefix config = new AINamePrefix();
				config.Id = int.Parse(morenode.GetAttribute("Id"));
				config.Prefix = morenode.GetAttribute("Prefix");
				AINamePrefixNodeList.Add(config);
			}
        }

        public List<AINamePrefix> GetAINamePrefixList()
        {
			return AINamePrefixNodeList;
        }

        public void ParseAINameSuffixNode(XmlNode node)
        {
			if (node == null) return;
			XmlNodeList morenodes = node.ChildNodes;
			if (morenodes == null || morenodes.Count == 0) return;
			// Same rule again: an empty AINameSuffix section leaves the previous suffix list
			// untouched.
			AINameSuffixNodeList = new List<AINameSuffix>();
			for (int i = 0; i < morenodes.Count; i++)
			{
				if (!morenodes[i].GetType().Equals(typeof(XmlElement)))
				{
					continue;
				}
				XmlElement morenode  = (XmlElement)morenodes[i];
				AINameSuffix config = new AINameSuffix();
				config.Id = int.Parse(morenode.GetAttribute("Id"));
				config.Suffix = morenode.GetAttribute("Suffix");
				AINameSuffixNodeList.Add(config);
			}
        }

        public List<AINameSuffix> GetAINameSuffixList()
        {
			return AINameSuffixNodeList;
        }
}
