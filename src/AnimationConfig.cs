/*
 * Reads an XML config node whose element children each become an AnimationConfig with an ID and
 * HandleType. GetList returns them. The list is also a protobuf member, so parsed entries
 * serialize with their parent.
 */
using UnityEngine;
using ProtoBuf;
using System.Xml;
using System.Collections.Generic;

[ProtoContract]
public class AnimationConfig : BaseConfig {
    [ProtoMember(1)]
    public int ID;
    [ProtoMember(2)]
    public string HandleType;
    [ProtoMember(3)]
    List<AnimationConfig> list;
    [ProtoIgnore]
    public readonly string urlKey = "AnimationConfig";
    public AnimationConfig() { }
    /// <summary>
    /// If the node has no children, list stays null and GetList returns null. A second call
    /// replaces the earlier list.
    /// </summary>
    public override void Parse(XmlNode node)
    {
        base.Parse(node);
        if (node == null)
        {
            return;
        }
        XmlNodeList nodeList = node.ChildNodes;
        if (nodeList == null ||nodeList.Count==0)
        {
            return;
        }
        list = new List<AnimationConfig>();
        for (int i = 0; i < nodeList.Count; i++)
        {
            // Skips text, comment and whitespace children, so only element nodes are read.
            if (!nodeList[i].GetType().Equals(typeof(XmlElement)))
            {
                continue;
            }
            XmlElement ele = (XmlElement)nodeList[i];
            AnimationConfig data = new AnimationConfig();

            // int.Parse throws if the ID attribute is missing or not numeric, which stops the
            // whole parse.
            data.ID = int.Parse(ele.GetAttribute("ID"));
            data.HandleType = ele.GetAttribute("HandleType");

            list.Add(data);
        }
    }
    public List<AnimationConfig> GetList()
    {
        return list;
    }
}
