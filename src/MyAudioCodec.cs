/*
 * Stores 16-bit PCM samples as raw bytes, two per sample in BitConverter's machine byte order,
 * with no compression, and it ignores BandMode.
 */
using System;
using UnityEngine;
using MoPhoGames.USpeak.Codec;

public class MyAudioCodec : ICodec
{
    public byte[] Encode(short[] data,BandMode mode)
    {
        if (data == null || data.Length == 0)
        {
            // Empty input yields two zero bytes, which Decode turns back into one silent sample.
            return new byte[2];
        }

        byte[] result = new byte[data.Length * 2];
        for (int i = 0; i < data.Length; i++)
        {
            byte[] tempbyte = BitConverter.GetBytes(data[i]);
            result[i * 2] = tempbyte[0];
            result[i * 2 + 1] = tempbyte[1];
        }
        return result;
    }

    public short[] Decode(byte[] data, BandMode mode)
    {
        if (data.Length % 2 != 0)
        {
            // An odd byte count cannot form whole samples, so a single zero sample is returned.
            return new short[1];
        }

        int tempDataLegth = data.Length / 2;
        short[] result = new short[tempDataLegth];
        for (int i = 0; i < tempDataLegth; i++)
        {
            byte[] intBuf = new byte[2] { data[i * 2], data[i * 2 + 1] };
            result[i] = BitConverter.ToInt16(intBuf, 0);
        }
        return result;
    }
}
