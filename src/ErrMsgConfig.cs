/*
 * Loads error messages from XML into a list of ErrMsgConfig rows, one per child element, each
 * pairing the numeric Id with its Descript text. Protobuf stores the list as member 3 and leaves
 * urlKey out.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ProtoBuf;
	[ProtoContract]
	/// <summary>
	/// 错误码
	/// </summary>
	public class ErrMsgConfig:BaseConfig
	{
	   /// <summary>
	   /// id
	   /// </summary>
	   [ProtoMember(1)]
	   public int Id;
	   /// <summary>
	   /// 错误信息
	   /// </summary>
	   [ProtoMember(2)]
	   public  string Descript;


	[ProtoMember(3)]
	private List<ErrMsgConfig> list; 
	
	[ProtoIgnore]
    public readonly string urlKey = "ErrMsgConfig";


	public ErrMsgConfig(){}
	public override void Parse(XmlNode node)
    {
        base.Parse(node);
        if (node == null)
        {
            return;
        }

        XmlNodeList list = node.ChildNodes;
        if (list == null || list.Count == 0)
        {
            return;
        }

        this.list = new List<ErrMsgConfig>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].GetType().Equals(typeof(XmlElement)))
            {
                XmlElement xmlElement = (XmlElement)list[i];
                var entry = (new ErrMsgConfig());
				entry.Id=int.Parse(xmlElement.GetAttribute("Id"));
				entry.Descript=xmlElement.GetAttribute("Descript");

                this.list.Add(entry);
            }
        }
    }
    /// <summary>
    /// Returns null until Parse has seen a node with at least one child, so callers must check it
    /// before looking up an Id.
    /// </summary>
    public List<ErrMsgConfig> GetList()
    {
        return list;
    }
    }
