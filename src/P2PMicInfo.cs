/*
 * Voice fragment record, serialized as PlayerID (8 bytes), Index and Offset (4 bytes each), then a
 * 4-byte length before Datas. A fragment with 100 data bytes therefore takes 120 bytes, and
 * UpdateTime is not serialized.
 */
using UnityEngine;
public class P2PMicInfo : P2PStreamData {

    public ulong PlayerID;
    /// <summary>
    /// 语音包id
    /// </summary>
    public int Index;

    /// <summary>
    /// 语音片断偏移量
    /// </summary>
    public int Offset;

    public byte[] Datas;

    /// <summary>
    /// 当前语音片断接收时间
    /// </summary>
	public float UpdateTime = 0.0f;

    public P2PMicInfo() { 
    
    }

    public P2PMicInfo(ulong uni, int id, int offset, byte[] datas)
    {
        PlayerID = uni;
        Index = id;
        Offset = offset;
        Datas = datas;
    }

    void P2PStreamData.Read(P2PReadStream stream)
    {
        PlayerID = stream.ReadULong();
        Index = stream.ReadInt();
        // Read must keep the exact field order that Write uses.
        Offset = stream.ReadInt();
        Datas = stream.ReadBytes();
    }

    void P2PStreamData.Write(P2PWriteStream stream)
    {
        stream.WriteULong(PlayerID);
        stream.WriteInt(Index);
        stream.WriteInt(Offset);
        stream.WriteBytes(Datas);
    }

}
