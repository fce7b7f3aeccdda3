/*
 * Loads loading-screen tips from XML: each child element of the node yields a LoadingTipConfig
 * with its Id and desc text. The tips are gathered in the list that protobuf stores as member 3
 * and GetList returns.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ProtoBuf;
	[ProtoContract]
	/// <summary>
	/// 加载Tip配置
	/// </summary>
	public class LoadingTipConfig:BaseConfig
	{
	   /// <summary>
	   /// ID
	   /// </summary>
	   [ProtoMember(1)]
	   public int Id;
	   /// <summary>
	   /// 提示内容
	   /// </summary>
	   [ProtoMember(2)]
	   public  string desc;


	[ProtoMember(3)]
	private List<LoadingTipConfig> list; 
	
	[ProtoIgnore]
    public readonly string urlKey = "LoadingTipConfig";


	public LoadingTipConfig(){}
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

        // The list is created only past the guards, so a null or childless node leaves GetList
        // returning null, or the rows of an earlier Parse.
        this.list = new List<LoadingTipConfig>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].GetType().Equals(typeof(XmlElement)))
            {
                XmlElement xmlElement = (XmlElement)list[i];
                var entry = (new LoadingTipConfig());
				entry.Id=int.Parse(xmlElement.GetAttribute("Id"));
				entry.desc=xmlElement.GetAttribute("desc");

                this.list.Add(entry);
            }
        }
    }
    public List<LoadingTipConfig> GetList()
    {
        return list;
    }
    }
