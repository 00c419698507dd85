/*
 * Presents a window of a caller-supplied byte array as a seekable Stream without copying: reads
 * and writes go straight into the array at startIndex plus the current position. Reset checks and
 * installs the window, and every constructor goes through it, so position and length always move
 * inside the fixed capacity maxLength. Length is the logical end of the data. It grows through
 * Write or by setting Position past it, and SetLength can shrink it. GetArray hands back the same
 * backing array with the window's start and current length.
 */
using System;
using System.IO;

namespace WELRANIA.Utils
{
	public class WELRANIAByteArrayStream : Stream
	{
		private byte[] array;
		private int startIndex;
		/// <summary>
		/// Capacity of the window; with startIndex it fixes the bytes this stream may ever touch,
		/// e.g. startIndex 10 and maxLength 50 cover array[10..59].
		/// </summary>
		private int maxLength;
		private bool canWrite;
		
		private int position;
		private int length;
		
		public void Reset(byte[] array, int startIndex, int length, int maxLength, bool canWrite)
		{
			// Because startIndex must be below array.Length, an empty array is rejected, including
			// by the single-array constructors.
			if (startIndex < 0 || startIndex >= array.Length)
				throw new ArgumentOutOfRangeException();
			if (length < 0 || length > maxLength)
				throw new ArgumentOutOfRangeException();
			if (maxLength <= 0 || startIndex+maxLength > array.Length)
				throw new ArgumentOutOfRangeException();

			this.array = array;
			this.startIndex = startIndex;
			this.length = length;
			this.maxLength = maxLength;
			this.canWrite = canWrite;

			this.position = 0;
		}
		
		public WELRANIAByteArrayStream(byte[] array, int startIndex, int length, int maxLength, bool canWrite)
		{
			Reset(array, startIndex, length, maxLength, canWrite);
		}
		
		/// <summary>
		/// Read-only view whose capacity equals its initial length, so it can never be extended.
		/// </summary>
		public WELRANIAByteArrayStream(byte[] array, int startIndex, int length)
		{
			Reset(array, startIndex, length, length, false);
		}
		
		public WELRANIAByteArrayStream(byte[] array)
		{
			Reset(array, 0, array.Length, array.Length, true);
		}
		
		public WELRANIAByteArrayStream(byte[] array, bool canWrite)
		{
			Reset(array, 0, array.Length, array.Length, canWrite);
		}
		
		public override bool CanRead
		{
			get { return true; }
		}

		public override bool CanSeek 
		{
			get { return true; }
		}
		
		public override bool CanWrite
		{
			get { return this.canWrite; }
		}
		
		public override long Length 
		{
			get { return this.length; }
		}
			
		public override long Position
		{
			get { return this.position; }
			set 
			{
				// Moving past the current length counts as extending the stream: it is refused
				// when not writable, and otherwise it raises length and leaves whatever bytes the
				// array already held in the gap.
				if (value < 0 || value > maxLength)
					throw new ArgumentOutOfRangeException();

				int v = (int)value;
				if (v > length && !canWrite)
					throw new InvalidOperationException();

				position = v;

				if (position > length)
					length = position;
			}
		}
		
		public override void Flush()
		{   
		}
		
		public override int Read(byte[] buffer, int offset, int count)
		{
			// Only bytes up to length are readable; at or past the end countToWrite is zero or
			// below and Read returns 0. Example: length 20, position 15, count 10 copies 5 bytes.
			int countToWrite = (length-position);
			int countWritten = (countToWrite < count ? countToWrite : count);
			
			if (countWritten > 0)
			{
				Array.Copy(array, startIndex+position, buffer, offset, countWritten);
				position += countWritten;
			}
			
			return countWritten;
		}
		
		public override long Seek(long offset, SeekOrigin origin)
		{
			switch (origin)
			{
				case SeekOrigin.Begin: this.Position = offset; break;
				case SeekOrigin.Current: this.Position = this.Position + offset; break;
				// End is relative to the logical length, not maxLength; every case goes through
				// the Position setter, so its range checks apply.
				case SeekOrigin.End: this.Position = this.length+offset; break;
			}

			return Position;
		}
		
		public override void SetLength(long value)
		{
			if (!canWrite)
				throw new InvalidOperationException();

			if (value < 0 || value > maxLength)
				throw new ArgumentOutOfRangeException();

			length = (int)value;

			// Shrinking below the position pulls the position back so later reads and writes start
			// within the data.
			if (position > length)
				position = length;
        }
		
		public override void Write(byte[] buffer, int offset, int count)
		{
			if (!canWrite)
				throw new InvalidOperationException();
			
			// The whole write must fit before maxLength and there is no partial write: with
			// maxLength 50 and position 45, a 6-byte write throws and nothing is copied.
			long space = maxLength - position;
			if (space < count)
				throw new ArgumentOutOfRangeException();

			Array.Copy(buffer, offset, array, startIndex+position, count);
			position += count;
			
			if (position > length)
				length = position;
		}
		
		public byte[] GetArray(out int startIndex, out int length)
		{
			startIndex = this.startIndex;
			length = this.length;
			return array;
		}
	}
}
