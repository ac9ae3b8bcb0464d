// Stand-in for the LZMA SDK by Igor Pavlov, which no package registry here serves: only what this project calls.
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip
{
    /// <summary>
    /// Receives how many bytes have been read and written.
    /// </summary>
    public interface ICodeProgress
    {
        void SetProgress(long inSize, long outSize);
    }
}

namespace SevenZip.Compression.LZMA
{
    /// <summary>
    /// LZMA encoder: the coding itself is handed on to SharpCompress's LZMA stream.
    /// </summary>
    public class Encoder
    {
        /// <summary>
        /// Compresses inStream into outStream (the compressed data alone, no header). An inSize
        /// below zero reads inStream to its end; outSize is not used. outStream stays open.
        /// </summary>
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            long startOut = outStream.CanSeek ? outStream.Position : 0;
            long read = 0;
            var target = new KeepOpenStream(outStream);
            using (var lzma = new LzmaStream(new LzmaEncoderProperties(), false, target))
            {
                byte[] buffer = new byte[1 << 16];
                while (inSize < 0 || read < inSize)
                {
                    int want = inSize < 0 ? buffer.Length : (int)Math.Min(buffer.Length, inSize - read);
                    int n = inStream.Read(buffer, 0, want);
                    if (n <= 0) break;
                    lzma.Write(buffer, 0, n);
                    read += n;
                }
            }
            if (progress != null)
                progress.SetProgress(read, outStream.CanSeek ? outStream.Position - startOut : target.Written);
        }

        /// <summary>
        /// Writes the 5 coder-property bytes (lc, lp, pb and dictionary size) of the stream that
        /// Code writes.
        /// </summary>
        public void WriteCoderProperties(Stream outStream)
        {
            byte[] properties;
            using (var lzma = new LzmaStream(new LzmaEncoderProperties(), false, new MemoryStream())) properties = lzma.Properties;
            outStream.Write(properties, 0, properties.Length);
        }

        /// <summary>
        /// Passes writes on to the caller's stream and leaves it open when disposed.
        /// </summary>
        private sealed class KeepOpenStream : Stream
        {
            private readonly Stream inner;
            public long Written { get; private set; }
            public KeepOpenStream(Stream inner) { this.inner = inner; }
            public override bool CanRead { get { return false; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return true; } }
            public override long Length { get { throw new NotSupportedException(); } }
            public override long Position { get { return Written; } set { throw new NotSupportedException(); } }
            public override void Flush() { inner.Flush(); }
            public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
            public override void Write(byte[] buffer, int offset, int count) { inner.Write(buffer, offset, count); Written += count; }
            protected override void Dispose(bool disposing) { if (disposing) inner.Flush(); base.Dispose(disposing); }
        }
    }
}
