/*
 * Builds an outgoing P2P packet in a MemoryStream. The protocol byte comes first, then fields
 * written with BitConverter in machine byte order. Strings, byte arrays and lists are prefixed by
 * a 4-byte count. The layout must match what P2PReadStream reads, in the same order.
 */
using UnityEngine;
using System.IO;
using System;
using System.Collections.Generic;

public class P2PWriteStream  {

    public static readonly int NOT_IMPORTANT = 0;

    /// <summary>
    /// Zero means no protocol has been written yet, so protocol 0 cannot be told apart from none.
    /// </summary>
    private byte mProtocal;

    private MemoryStream mStream = new MemoryStream();

    private int mImportantMessageId = NOT_IMPORTANT;

    public void WriteProtocal(byte x)
    {
        if (mProtocal != 0)
        {
            // A second protocol write is logged, but it still appends another byte and overwrites
            // the stored value.
            Debuger.LogError("重复写入协议号");
        }
        mProtocal = x;
        WriteByte(x);
    }

    public int GetProtocal()
    {
        if (mProtocal == 0)
        {
            Debuger.LogError("没有写入协议号");
        }
        return mProtocal;
    }

    public int GetImportantMessageId()
    {
        return mImportantMessageId;
    }

    public void WriteByte(byte x)
    {
        mStream.WriteByte(x);
    }

    public void WriteInt(int x)
    {
        byte[] buffer = BitConverter.GetBytes(x);
        mStream.Write(buffer, 0, buffer.Length);
    }

    public void WriteUInt(uint x)
    {
        byte[] buffer = BitConverter.GetBytes(x);
        mStream.Write(buffer, 0, buffer.Length);
    }

    public void WriteULong(ulong x)
    {
        byte[] buffer = BitConverter.GetBytes(x);
        mStream.Write(buffer, 0, buffer.Length);
    }

    public void WriteBool(bool b)
    {
        byte[] buffer = BitConverter.GetBytes(b);
        mStream.Write(buffer, 0, buffer.Length);
    }

    public void WriteFloat(float x)
    {
        byte[] buffer = BitConverter.GetBytes(x);
        mStream.Write(buffer, 0, buffer.Length);
    }

    public void WriteString(string x)
    {
        byte[] buffer = System.Text.Encoding.UTF8.GetBytes(x);
        // The prefix counts UTF-8 bytes, not characters: "a中" has two characters but writes length
        // 4.
        WriteInt(buffer.Length);
        mStream.Write(buffer, 0, buffer.Length);
    }

    public void WriteIntList(List<int> list)
    {
        WriteInt(list.Count);
        foreach (int n in list) {
            WriteInt(n);
        }
    }

    public void WriteBytes(byte[] list)
    {
        WriteInt(list.Length);
        mStream.Write(list, 0, list.Length);
    }

    public void WriteData(P2PStreamData data)
    {
        data.Write(this);
    }

    public void WriteDataList<T>(List<T> list) where T : P2PStreamData
    {
        WriteInt(list.Count);
        foreach (T data in list)
        {
            WriteData(data);
        }
        
    }

    public void WriteVector3(Vector3 v)
    {
        WriteFloat(v.x);
        // Writes twelve bytes in x, y, z order, as ReadVector3 expects.
        WriteFloat(v.y);
        WriteFloat(v.z);
    }

    public byte[] GetBytes()
    {
        if (mProtocal == 0)
        {
            Debuger.LogError("没有写入协议号");
        }
        // Returns the bytes even when no protocol was written; the error is only logged.
        return mStream.ToArray();
    }
}
