/*
 * Tests VSSBinaryStream as a window over UTF-16 bytes. The window's start and length are set in
 * characters, while Position, Length and Seek work in bytes.
 */
#region

using System;
using System.IO;
using System.Text;

using Xunit;

#endregion

namespace evteTia.Tests
{
    public class VSSBinaryStreamTests
    {
        internal static VSSBinaryStream Window(byte[] bytes, long start, long length)
        {
            var stream = new VSSBinaryStream(bytes);
            stream.DataStartPosition = start;
            stream.DataLength = length;
            return stream;
        }

        [Fact]
        public void ReadsAWindowOfText()
        {
            // Start 7 and length 5 select world from Hello, world!. Those 5 characters span 10
            // bytes, and Position counts from the window's first byte.
            var stream = Window(Encoding.Unicode.GetBytes("Hello, world!"), 7, 5);

            Assert.Equal(0, stream.Position);
            Assert.Equal("world", new StreamReader(stream, Encoding.Unicode).ReadToEnd());
            Assert.Equal(5, stream.DataStringLength);
            Assert.Equal(10, stream.Length);
        }

        [Fact]
        public void SeeksFromBeginAndEnd()
        {
            var stream = Window(Encoding.Unicode.GetBytes("Hello, world!"), 7, 5);

            // Each character takes two bytes, so byte 2 of the window is the low byte of o.
            // Seeking 0 from End gives 9 for this 10-byte window.
            Assert.Equal(2, stream.Seek(2, SeekOrigin.Begin));
            Assert.Equal('o', (char)stream.ReadByte());
            Assert.Equal(9, stream.Seek(0, SeekOrigin.End));
        }

        [Fact]
        public void RejectsWhatFallsOutsideTheData()
        {
            var stream = new VSSBinaryStream(Encoding.Unicode.GetBytes("abc"));

            // abc holds 3 characters, so a start of 4 is out of range, and from start 1 a length
            // of 3 would run past the end.
            Assert.Throws<IndexOutOfRangeException>(() => stream.DataStartPosition = 4);
            stream.DataStartPosition = 1;
            Assert.Throws<IndexOutOfRangeException>(() => stream.DataLength = 3);
            Assert.Throws<IndexOutOfRangeException>(() => stream.Seek(1, SeekOrigin.End));
            Assert.Throws<NotSupportedException>(() => stream.Write(new byte[2], 0, 2));
        }
    }
}
