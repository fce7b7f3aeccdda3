// Stand-in for zlib.net's ZInputStream / ZOutputStream: hands on to System.IO.Compression's zlib streams,
// so the bytes stay in zlib format (header + deflate + adler32).
using System.IO;
using System.IO.Compression;

namespace zlib
{
    public class ZInputStream : Stream
    {
        private readonly ZLibStream m_inner;

        public ZInputStream(Stream input)
        {
            m_inner = new ZLibStream(input, CompressionMode.Decompress, true);
        }

        /// <summary>Reads up to len inflated bytes; returns 0 at the end of the stream.</summary>
        public int read(byte[] buffer, int offset, int len)
        {
            // zlib.net's own read gives -1 at the end of the stream, not 0.
            int total = 0;
            int n;
            while (total < len && (n = m_inner.Read(buffer, offset + total, len - total)) > 0)
            {
                total += n;
            }
            return total;
        }

        public override int Read(byte[] buffer, int offset, int count) { return read(buffer, offset, count); }
        public override void Close() { m_inner.Dispose(); base.Close(); }
        public override bool CanRead { get { return true; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return false; } }
        public override long Length { get { throw new System.NotSupportedException(); } }
        public override long Position { get { throw new System.NotSupportedException(); } set { throw new System.NotSupportedException(); } }
        public override void Flush() { }
        public override long Seek(long offset, SeekOrigin origin) { throw new System.NotSupportedException(); }
        public override void SetLength(long value) { throw new System.NotSupportedException(); }
        public override void Write(byte[] buffer, int offset, int count) { throw new System.NotSupportedException(); }
    }

    public class ZOutputStream : Stream
    {
        private readonly ZLibStream m_inner;
        private bool m_finished;

        /// <summary>level -1 is zlib's default compression.</summary>
        public ZOutputStream(Stream output, int level)
        {
            // The zlib levels fold into four: 0 stores, 1 to 5 give Fastest, 9 SmallestSize, and
            // any other value (such as -1, 6, 7 or 8) Optimal, so the bytes can differ from
            // zlib.net's at the same level.
            CompressionLevel l = level == 0 ? CompressionLevel.NoCompression
                : level > 0 && level < 6 ? CompressionLevel.Fastest
                : level == 9 ? CompressionLevel.SmallestSize : CompressionLevel.Optimal;
            m_inner = new ZLibStream(output, l, true);
        }

        public override void Write(byte[] buffer, int offset, int count) { m_inner.Write(buffer, offset, count); }

        /// <summary>Writes the last block and the checksum to the underlying stream.</summary>
        public void finish()
        {
            if (!m_finished)
            {
                m_finished = true;
                m_inner.Dispose();
            }
        }

        /// <summary>
        /// The underlying stream stays open, since the inner stream was made to leave it open;
        /// zlib.net's Close also closes it.
        /// </summary>
        public override void Close() { finish(); base.Close(); }
        public override bool CanRead { get { return false; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return true; } }
        public override long Length { get { throw new System.NotSupportedException(); } }
        public override long Position { get { throw new System.NotSupportedException(); } set { throw new System.NotSupportedException(); } }
        public override void Flush() { m_inner.Flush(); }
        public override int Read(byte[] buffer, int offset, int count) { throw new System.NotSupportedException(); }
        public override long Seek(long offset, SeekOrigin origin) { throw new System.NotSupportedException(); }
        public override void SetLength(long value) { throw new System.NotSupportedException(); }
    }
}
