/*
 * Holds notices that can be filled in two ways. Parse(XmlNode) reads child elements directly into
 * both noticeList and noticeDic. Alternatively, the XmlSerializer attributes let an info document
 * fill noticeList, after which Parse() copies it into noticeDic and drops the list. GetByID looks
 * notices up in noticeDic and returns null for an unknown id.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using UnityEngine;
using System.Xml;

[XmlRoot("info")]
public  class NoticeConfig : BaseConfig
{
    [XmlArray("notices")]
    public  List<NoticeInfo> noticeList = new List<NoticeInfo>();

    [XmlIgnore]
    public  Dictionary<int, NoticeInfo> noticeDic = new Dictionary<int, NoticeInfo>();

    public void Parse(XmlNode node)
    {
        if (node!=null)
        {
            XmlNodeList list = node.ChildNodes;
            if (list != null && list.Count > 0)
            {

                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].GetType().Equals(typeof(XmlElement)))
                    {
                        XmlElement xmlElement = (XmlElement)list[i];       
                        NoticeInfo notice = new NoticeInfo();      
                        notice.id=int.Parse(xmlElement.GetAttribute("id"));
                        notice.buttonName=(xmlElement.GetAttribute("buttonName"));
                        notice.fontDesc=(xmlElement.GetAttribute("fontDesc"));
                        noticeList.Add(notice);
                        // Entries are appended, so a second call adds to the earlier ones. For a
                        // repeated id, the dictionary keeps the last notice while the list keeps
                        // both. picDesc is not read on this path.
                        noticeDic[notice.id] = notice;
                    }
                }

            }

        }
       
    }

    public NoticeInfo GetByID(int id) {
        if (noticeDic.ContainsKey(id))
        {
            return noticeDic[id];
        }
        return null;
    }

    public void Parse()
    {
        foreach (NoticeInfo item in noticeList)
        {
            noticeDic[item.id] = item;
        }
        // After this, only noticeDic holds the notices.
        noticeList = null;     
    }

    public void WriteTest()
    {

    }

}

[XmlType("notice")]
public class NoticeInfo
{
    [XmlAttribute]
    public int id;
    [XmlAttribute]
    public string buttonName;
    [XmlAttribute]
    public string picDesc;
    [XmlAttribute]
    public string fontDesc;
}
