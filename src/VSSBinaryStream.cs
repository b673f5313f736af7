/*
 * Read-only, seekable stream that exposes a window of a byte array as its content.
 * DataStartPosition and DataLength take counts of UTF-16 characters and turn them into byte
 * offsets, and the end offset is computed from the current start, so set the start before the
 * length. Length, Position and the return value of Seek are all relative to the window start, and
 * Read copies bytes from the current position up to the window's inclusive end. Flush, SetLength
 * and Write throw NotSupportedException.
 */
#region

using System;
using System.IO;
using System.Text;

#endregion

namespace evteTia
{
    public class VSSBinaryStream : Stream
    {
        private byte[] _bytes;
        private long _dataStartPos;
        private long _dataEndPos;
        private long _currentPos;

        public VSSBinaryStream(byte[] bytes)
        {
            this.SetBytes(bytes);
        }

        private void SetBytes(byte[] bytes)
        {
            this._bytes = bytes;
            // Until DataLength is set, the window ends at the array's last byte, and with the
            // default start of 0 the whole array is the stream; an empty array gives an end of -1
            // and a Length of 0.
            this._dataEndPos = this._bytes.Length - 1;
        }

        public long DataStartPosition
        {
            set
            {
                // Encoding.Unicode uses two bytes per char here, so a start of 5 characters
                // becomes byte offset 10; the setter also moves the read position to the new
                // start.
                value = value*Encoding.Unicode.GetByteCount("a");
                if (value < 0 || value > this._bytes.Length)
                {
                    throw new IndexOutOfRangeException(string.Format("Start position {0} does not fall within the size of the underlying data", value));
                }
                this._dataStartPos = value;
                this._currentPos = value;
            }
        }

        public long DataLength
        {
            set
            {
                // With a start offset of 10 and a length of 3 characters: (3-1)*2 = 4, plus 1
                // gives 5, plus 10 gives 15, the inclusive index of the third char's last byte. A
                // length of 0 gives 9, one byte before the start, and so an empty window; with a
                // start of 0 it gives -1 and throws.
                value = value - 1;
                var strCharBytesLength = Encoding.Unicode.GetByteCount("a");
                value = value*strCharBytesLength;
                value = value + (strCharBytesLength - 1);
                value = value + this._dataStartPos;
                if (value < 0 || value >= this._bytes.Length)
                {
                    throw new IndexOutOfRangeException(string.Format("End position {0} does not fall within the size of the underlying data", value));
                }
                this._dataEndPos = value;
            }
        }

        public long DataStringLength
        {
            get
            {
                // Turns the inclusive byte range back into a character count; the casts are
                // checked, so offsets beyond int range throw OverflowException instead of
                // wrapping.
                return Encoding.Unicode.GetCharCount(this._bytes, checked((int)this._dataStartPos), checked((int)(this._dataEndPos + 1 - this._dataStartPos)));
            }
        }

        public override bool CanRead
        {
            get
            {
                return true;
            }
        }

        public override bool CanSeek
        {
            get
            {
                return true;
            }
        }

        public override bool CanWrite
        {
            get
            {
                return false;
            }
        }

        public override void Flush()
        {
            throw new NotSupportedException("Cannot flush the underlying data");
        }

        public override long Length
        {
            get
            {
                // The end offset is inclusive, hence the +1.
                return this._dataEndPos - this._dataStartPos + 1;
            }
        }

        public override long Position
        {
            get
            {
                // Maps the absolute array offset to a window-relative one; with a start of 10, an
                // offset of 12 reads as Position 2.
                return this._currentPos - this._dataStartPos;
            }
            set
            {
                this._currentPos = value + this._dataStartPos;
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // Copies at most the bytes left before the inclusive end, so at the end it returns 0.
            // For example, with an end of 15, a current offset of 12 and a count of 8, the copy is
            // min(8, 4) = 4 bytes.
            var result = checked((int)Math.Min(count, this._dataEndPos + 1 - this._currentPos));

            Array.Copy(this._bytes, this._currentPos, buffer, offset, result);
            this._currentPos = this._currentPos + result;

            return result;
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            // Begin counts from the window start, Current from the absolute current offset, and
            // End from the window's last byte rather than one past it, so an offset of 0 from End
            // lands on the last byte.
            var newPosition = 0;
            switch (origin)
            {
                case SeekOrigin.Begin:
                    newPosition = checked((int)(this._dataStartPos + offset));
                    break;
                
                case SeekOrigin.Current:
                    newPosition = checked((int)(this._currentPos + offset));
                    break;
                
                case SeekOrigin.End:
                    newPosition = checked((int)(this._dataEndPos + offset));
                    break;
            }

            // The lower bound is byte 0 of the array and the upper bound is the window's last
            // byte, so seeking to one past the end throws.
            if (newPosition < 0 || newPosition > this._dataEndPos)
            {
                throw new IndexOutOfRangeException("Offset exceeds bounds of underlying data");
            }

            this._currentPos = newPosition;
            // Returns the new position relative to the window start, not the absolute offset just
            // stored.
            return this.Position;
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException("Cannot set length for underlying data");
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException("Underlying data does not support writing to");
        }
    }
}
