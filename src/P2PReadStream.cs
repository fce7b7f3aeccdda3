/*
 * Reads values back from a received byte array in the layout P2PWriteStream produces. It uses
 * BitConverter in machine byte order, and every read advances a cursor. String, byte-array and
 * int-list reads clamp the declared length to the bytes left, so a bad prefix gives a shorter
 * value instead of reading past the buffer.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class P2PReadStream
{
    private byte[] mBuffer;

    private int mOffset = 0;

    public P2PReadStream(byte[] buffer)
    {
        mBuffer = buffer;
    }

    public int GetLength()
    {
        if (mBuffer == null)
        {
            return 0;
        }
        return mBuffer.Length;
    }

    public byte ReadProtocal()
    {
        return ReadByte();
    }

    public byte ReadByte()
    {
        byte ret = mBuffer[mOffset];
        ++mOffset;
        return ret;
    }

    public int ReadInt()
    {
        int ret = BitConverter.ToInt32(mBuffer, mOffset);
        mOffset += 4;
        return ret;
    }

    public ulong ReadULong()
    {
        ulong ret = BitConverter.ToUInt64(mBuffer, mOffset);
        mOffset += 8;
        return ret;
    }

    public bool ReadBool()
    {
        // Reads one byte, matching the single byte BitConverter writes for a bool.
        bool ret = BitConverter.ToBoolean(mBuffer, mOffset);
        ++mOffset;
        return ret;
    }

    public float ReadFloat()
    {
        float ret = BitConverter.ToSingle(mBuffer, mOffset);
        mOffset += 4;
        return ret;
    }

    public string ReadString()
    {
        int len = ReadInt();
        // Example: in a 10-byte buffer with the cursor at 4 after the prefix, a declared length of
        // 20 reads only 6 bytes.
        len = Mathf.Clamp(len, 0, mBuffer.Length - mOffset);

        string ret = System.Text.Encoding.UTF8.GetString(mBuffer, mOffset, len);
        mOffset += len;

        return ret;
    }

    public byte[] ReadBytes()
    {
        int len = ReadInt(); 
        len = Mathf.Clamp(len, 0, mBuffer.Length - mOffset);

        byte[] ret = new byte[len];
        Array.Copy(mBuffer, mOffset, ret, 0, len);
        mOffset += len;

        return ret;
    }

    public List<int> ReadIntList()
    {
        int count = ReadInt();
        // Caps the count at the whole ints remaining, so 9 bytes left allow at most 2.
        count = Mathf.Clamp(count, 0, (mBuffer.Length - mOffset) / 4);
        List<int> ret = new List<int>(count);
        for (int i = 0; i < count; ++i)
        {
            ret.Add(ReadInt());
        }
        return ret;
    }

    public T ReadData<T>()  where T : P2PStreamData, new()
    {
        // Reference types get a new instance, and value types start from their default value
        // before Read fills them.
        T data = default(T) == null ? Activator.CreateInstance<T>() : default(T);
        data.Read(this);
        return data;
    }

    public List<T> ReadDataList<T>() where T : P2PStreamData, new()
    {
        int count = ReadInt();
        // Only the list's starting capacity is clamped here; the loop reads count entries.
        List<T> ret = new List<T>(Mathf.Clamp(count, 0, mBuffer.Length - mOffset));
        for (int i = 0; i < count; ++i)
        {

            ret.Add(ReadData<T>());
        }
        return ret;
    }

    public Vector3 ReadVector3()
    {
        Vector3 ret;
        ret.x = ReadFloat();
        ret.y = ReadFloat();
        ret.z = ReadFloat();
        return ret;
    }

}
