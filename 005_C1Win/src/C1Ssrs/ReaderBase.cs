/*
 * Reads a seekable binary stream through a BinaryReader with UTF-16 encoding and offers typed
 * reads to subclasses. The constructor stores the stream and log, builds the reader, then calls
 * the abstract Init, so Init runs before any derived constructor body and may already read.
 */
using System;
using System.IO;
using System.Text;

namespace C1.Win.C1Ssrs
{
	public abstract class ReaderBase : IDisposable
	{
		private IReaderLog _log;
		private Stream _stream;
		/// <summary>
		/// BinaryReader
		/// </summary>
		protected BinaryReader m_Br;
		/// <summary>
		/// Init
		/// </summary>
		protected abstract void Init();

		public ReaderBase(Stream stream, IReaderLog log)
		{
			//we need a seekable stream for reading binary file
			if (!stream.CanSeek)
				throw new ArgumentException();

			_log = log;
			_stream = stream;
			//create binary reader
			m_Br = new BinaryReader(stream, System.Text.Encoding.Unicode);
			//init binary reader
			Init();
		}

		~ReaderBase()
		{
			m_Br = null;
		}

		internal string ReadString()
		{
			int length = 0;
			// The length prefix is a byte count in 7-bit groups, low group first; a set high bit
			// means another byte follows. Example: 0x85 0x01 gives 5 + (1 << 7) = 133 bytes.
			int shift = 0;
			//Read string length first
			while (Stream.Position < Stream.Length)
			{
				byte b = m_Br.ReadByte();
				length += (b & 0x7F) << shift;
				if (((b & 0x80) >> 7) == 0) break;
				shift += 7;
			}

			byte[] b_str = m_Br.ReadBytes(length);
			string str = Encoding.Unicode.GetString(b_str, 0, b_str.Length);
			return str;
		}

		internal byte ReadByte()
		{
			return m_Br.ReadByte();
		}

		internal Int32 ReadInt32()
		{
			return m_Br.ReadInt32();
		}

		internal Int64 ReadInt64()
		{
			return m_Br.ReadInt64();
		}

		internal UInt16 ReadUInt16()
		{
			return m_Br.ReadUInt16();
		}
		internal Single ReadFloat()
		{
			return m_Br.ReadSingle();
		}

		internal byte[] ReadBytes(int count)
		{
			// If the stream ends early, Read fills fewer bytes and the rest stay zero.
			byte[] res = new byte[count];
			m_Br.Read(res, 0, count);
			return res;
		}

		public virtual void Dispose()
		{
			if (m_Br != null)
			{
				m_Br.Dispose();
				m_Br = null;
			}
		}

		public bool Eof
		{
			get
			{
				return _stream.Position >= _stream.Length;
			}
		}

		public Stream Stream
		{
			get
			{
				return _stream;
			}
		}

		public IReaderLog Log
		{
			get
			{
				return _log;
			}
		}

		public long Offset
		{
			get
			{
				return _stream.Position;
			}
		}
	}
}
