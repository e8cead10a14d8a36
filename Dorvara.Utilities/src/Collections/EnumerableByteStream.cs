/*
 * Exposes a byte sequence as a read-only Stream. When the sequence is an IList<byte>, reads index
 * into it and the stream supports Length, Position and Seek. Otherwise reads pull forward from a
 * single enumerator, so the bytes can be read only once and in order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dorvara.Annotations;

namespace Dorvara.Utilities.Collections
{
	public class EnumerableByteStream : Stream
	{
		private readonly IList<byte> list;
		private readonly IEnumerator<byte> iterator;
		/// <summary>
		/// In list mode this is the next index to read. In enumerator mode it only counts the bytes
		/// already read.
		/// </summary>
		private long position;

		public EnumerableByteStream([NotNull] IEnumerable<byte> collection)
		{
			if(collection == null)
				throw new ArgumentNullException("collection");

			list = collection as IList<byte>;
			iterator = collection.GetEnumerator();
		}

		public override bool CanRead
		{
			get { return true; }
		}

		public override bool CanSeek
		{
			get { return list != null; }
		}

		public override bool CanWrite
		{
			get { return false; }
		}

		public override void Flush()
		{
		}

		public override long Length
		{
			get
			{
				if(list != null)
					return list.Count;

				throw new NotSupportedException();
			}
		}

		public override long Position
		{
			get { return position; }
			set
			{
				// The value is not checked against the length, and a position at or beyond the end
				// makes Read return 0.
				if(list != null)
					position = value;
				else
					throw new NotSupportedException();
			}
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			Contract.CheckArgumentOutOfRange(offset >= 0, "offset");
			Contract.CheckArgumentOutOfRange(count >= 0, "count");
			Contract.CheckArgument(offset + count <= buffer.Length, "offset + count must be less than or equal to buffer.Length");

			int i;
			if(list != null)
			{
				// Stops at count or at the end of the list. With 5 bytes, position 3 and count 4,
				// two bytes are copied, 2 is returned and position becomes 5.
				for(i = 0; i < count && position < list.Count; i++)
					buffer[offset + i] = list[(int)position++];
				return i;
			}
			for(i = 0; i < count && iterator.MoveNext(); i++)
				buffer[offset + i] = iterator.Current;
			position += i;
			return i;
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			if(list == null)
				throw new NotSupportedException();

			long newPosition;
			switch(origin)
			{
				case SeekOrigin.Begin:
					newPosition = offset;
					break;
				case SeekOrigin.Current:
					newPosition = position + offset;
					break;
				case SeekOrigin.End:
					// Offsets are relative to the list length, so Seek(-2, SeekOrigin.End) on 10
					// bytes moves to 8.
					newPosition = Length + offset;
					break;
				default: 
					throw new ArgumentException("origin");
			}

			Position = newPosition;
			return newPosition;
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}
	}
}
