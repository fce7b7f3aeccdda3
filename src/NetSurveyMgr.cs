/*
 * Collects per-message traffic counts for HTTP, TCP and UDP while IsOpen is set, and reports them
 * periodically. OnReciveMsg adds one count and the message length to the entry keyed by message
 * index in that type's map. Update must be called every frame by an owner. It accumulates frame
 * time and, once that reaches m_fStepTime, joins all three maps into one report string, posts it
 * base64-encoded as a form, and clears the maps and the timer.
 */
using UnityEngine;
using System.Collections.Generic;

public class NetSurveyItem
{
    public NetSurveyItemType m_itemType;
    public int m_msgIndex;
    public int m_nCount;
    public int m_nLen;
    public NetSurveyItem()
    {


    }

    public string OnGetDataStream()
    {
        string stream = string.Empty;
        // Serializes as index_count_len. For example, message 5 seen twice with 10 and 20 bytes
        // gives 5_2_30.
        stream = m_msgIndex.ToString() + "_" + m_nCount.ToString() + "_" + m_nLen.ToString();
        return stream;    
    }

}

public class NetSurveyMgr
{
    public bool IsOpen = false;
    /// <summary>
    /// Seconds accumulated by Update since the last report; OnClear resets it to 0.
    /// </summary>
    private float _startTime;
    private Dictionary<int, NetSurveyItem> m_itemhttpMap = new Dictionary<int, NetSurveyItem>();
    private Dictionary<int, NetSurveyItem> m_itemTcpMap = new Dictionary<int, NetSurveyItem>();
    private Dictionary<int, NetSurveyItem> m_itemUdpMap = new Dictionary<int, NetSurveyItem>();
    public float m_fStepTime = 5; //5s一次

    public NetSurveyMgr()
    { 
        
    }


    private static NetSurveyMgr m_instance = null;

    public static NetSurveyMgr Instance
    {

        get
        {
            if (m_instance == null)
            {
                m_instance = new NetSurveyMgr();
            }
            return m_instance;
        }
    }




    public Dictionary<int, NetSurveyItem> OnGetItemMap(NetSurveyItemType type)
    {
        if (type == NetSurveyItemType.Http)
        {
            return m_itemhttpMap;
        }
        else if (type == NetSurveyItemType.Tcp)
        {
            return m_itemTcpMap;
        }
        else if (type == NetSurveyItemType.Udp)
        {
            return m_itemUdpMap;
        }
        // Any other type has no map, so callers get null and record or report nothing.
        return null;
    } 

    private string OnGetSurveyStreamByType(NetSurveyItemType type)
    {
        if (!IsOpen) return null;
        string stream = string.Empty;
        Dictionary<int, NetSurveyItem> map = OnGetItemMap(type);
        if (map != null)
        {
            int index = 0;
            foreach (NetSurveyItem item in map.Values)
            {
                stream += item.OnGetDataStream();
                // The counter stops at Count - 1, so commas go only between entries: three entries
                // give a,b,c.
                if (index < map.Count - 1)
                {
                    index++;
                    stream += ",";
                }
            }
        }


        return stream;
    }

    public void OnReciveMsg(NetSurveyItemType type, int index, int len)
    {
        if (!IsOpen) return;
        NetSurveyItem item = null;
        Dictionary<int, NetSurveyItem> map = OnGetItemMap(type);
        if (map != null)
        {
            // Repeated indices accumulate into one entry; only the first message of an index
            // creates the entry and sets its type.
            if (map.ContainsKey(index))
            {
                item = map[index];
                item.m_msgIndex = index;
                item.m_nLen += len;
                item.m_nCount++;
            }
            else
            {
                item = new NetSurveyItem();
                item.m_msgIndex = index;
                item.m_itemType = type;
                item.m_nLen += len;
                item.m_nCount++;
                map.Add(index, item);
            }
        }




    }

    public void OnPushSurveySrv()
    {
        string httpstream = OnGetSurveyStreamByType(NetSurveyItemType.Http);
        string tcpstream = OnGetSurveyStreamByType(NetSurveyItemType.Tcp);
        string udpstream = OnGetSurveyStreamByType(NetSurveyItemType.Udp);
        // Types keep the order HTTP;TCP;UDP, and a type with no entries leaves an empty slot, e.g.
        // 5_2_30;;7_1_4.
        string stream = httpstream + ";" + tcpstream + ";" + udpstream;
        Debug.LogWarning("[Survey Src :]" + stream);

        WWWForm form = new WWWForm();
        form.AddField("type", "net");
        form.AddField("data", SecretInfo.ToBase64(stream));

        string url = "http://203.0.113.10/netstate";
        WWW front = new WWW(url, form.data);
    }

    public void OnClear()
    {
        m_itemhttpMap.Clear();
        m_itemTcpMap.Clear();
        m_itemUdpMap.Clear();
        _startTime = 0;
    }
    public void Update()
    {
        if (!IsOpen) return;
        // The frame that reports does not add its deltaTime, and OnClear restarts the count from
        // 0, so a report goes out about every m_fStepTime seconds of frame time.
        if(_startTime >= m_fStepTime)
        {
            OnPushSurveySrv();
            OnClear();
        }
        else
        {
            _startTime += Time.deltaTime;
        }  
    }
}
