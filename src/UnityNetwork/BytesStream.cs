/*
 * Collects written bytes in order in an array that grows as needed, and hands back a copy trimmed
 * to what was written. Reserve runs before every store, so the writers never index past the end of
 * the array.
 */
using System;

namespace UnityNetwork
{
    /// <summary>
    /// A growing byte buffer that the frame writers fill in order; numbers are written
    /// little-endian, as the frame readers take them.
    /// </summary>
    public class BytesStream
    {
        private byte[] m_buffer;
        private int m_used;

        public BytesStream(int capacity)
        {
            // A capacity of 0 or below still gives a 1-byte array, so the doubling in Reserve
            // always makes room.
            m_buffer = new byte[Math.Max(capacity, 1)];
        }

        private void Reserve(int count)
        {
            if (m_used + count > m_buffer.Length)
            {
                // The array doubles, or grows straight to the needed size if that is larger. With
                // 4 of 4 bytes used, writing 10 more gives max(8, 14) = 14.
                Array.Resize(ref m_buffer, Math.Max(m_buffer.Length * 2, m_used + count));
            }
        }

        public void Write(byte value)
        {
            Reserve(1);
            m_buffer[m_used++] = value;
        }

        public void Write(short value)
        {
            // The low byte goes first: 0x1234 is stored as 0x34, then 0x12.
            Write((byte)value);
            Write((byte)(value >> 8));
        }

        public void Write(byte[] data)
        {
            Reserve(data.Length);
            Buffer.BlockCopy(data, 0, m_buffer, m_used, data.Length);
            m_used += data.Length;
        }

        public byte[] GetUsedBytes()
        {
            // The copy holds only the m_used bytes, so later writes leave a returned array
            // unchanged.
            byte[] result = new byte[m_used];
            Buffer.BlockCopy(m_buffer, 0, result, 0, m_used);
            return result;
        }
    }
}
