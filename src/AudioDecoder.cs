/*
 * Turns voice samples into bytes and back: samples are scaled to 16-bit integers, encoded by the
 * codec, then deflated if compress was set; decoding undoes these steps in reverse order. Both
 * sides must be made with the same compress value, since nothing in the bytes records it.
 */
using System.IO;
using System.IO.Compression;
using MoPhoGames.USpeak.Codec;
using UnityEngine;

/// <summary>
/// Voice samples (-1..1) to bytes and back as 16-bit PCM (MyAudioCodec); a decoder made with
/// compress true also deflates the PCM bytes.
/// </summary>
public class AudioDecoder
{
    private MyAudioCodec m_Codec = new MyAudioCodec();
    private bool m_Compress;

    public static AudioDecoder Create(bool compress)
    {
        AudioDecoder decoder = new AudioDecoder();
        decoder.m_Compress = compress;
        return decoder;
    }

    public byte[] CompressAudioData(float[] samples)
    {
        short[] pcm = new short[samples.Length];
        for (int i = 0; i < samples.Length; i++)
        {
            // Clamping first keeps the product inside short's range; e.g. 0.5 gives
            // RoundToInt(16383.5) = 16384, and -1 gives -32767.
            pcm[i] = (short)Mathf.RoundToInt(Mathf.Clamp(samples[i], -1f, 1f) * short.MaxValue);
        }
        byte[] data = m_Codec.Encode(pcm, default(BandMode));
        if (!m_Compress)
        {
            return data;
        }
        MemoryStream output = new MemoryStream();
        // Disposing the deflate stream writes its last block into output, so ToArray must come
        // after the using block.
        using (DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress))
        {
            deflate.Write(data, 0, data.Length);
        }
        return output.ToArray();
    }

    public float[] DecompressAudioData(byte[] data)
    {
        // Inflating comes before the codec, the reverse of the encoding order.
        if (m_Compress)
        {
            MemoryStream output = new MemoryStream();
            using (DeflateStream inflate = new DeflateStream(new MemoryStream(data), CompressionMode.Decompress))
            {
                inflate.CopyTo(output);
            }
            data = output.ToArray();
        }
        short[] pcm = m_Codec.Decode(data, default(BandMode));
        float[] samples = new float[pcm.Length];
        for (int i = 0; i < pcm.Length; i++)
        {
            // Dividing by 32767 maps 32767 back to exactly 1.
            samples[i] = pcm[i] / (float)short.MaxValue;
        }
        return samples;
    }
}
