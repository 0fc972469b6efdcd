using System;
using System.Text;

namespace Torderel.ConfigDB.DataAccess
{
	/// <summary>
	/// Adds up a 32-bit sum over entries, with overflow wrapping around because the project does
	/// not turn on checked arithmetic.
	/// </summary>
	class DBNodeRootStreamChecksum
	{
		/// <summary>
		/// Checksum over all entries inside this stream
		/// </summary>
		public uint Checksum { get; private set; }

		/// <summary>
		/// Constructor
		/// </summary>
		public DBNodeRootStreamChecksum() { Checksum = 0; }

		#region Checksum Calculation

		internal void AddCheckSumString(string str)
		{
			Encoding currEnc = DbNodeRootStreamBuffer.GetEncoding;
			byte[] utf8 = Encoding.GetEncoding(currEnc.CodePage).GetBytes(str);   // Destination array
			foreach (byte bi in utf8)
			{
				// Bytes above 127 are added as sign-extended negative values: 0x80 adds
				// 0xFFFFFF80, which is the same as subtracting 128 modulo 2^32.
				if (bi > 127)
				{
					UInt32 ubyteForNegativeByte = bi;
					ubyteForNegativeByte = ubyteForNegativeByte + 0xffffff00;
					Checksum = Checksum + ubyteForNegativeByte;
				}
				else
				{
					Checksum = Checksum + bi;
				}
			}
		}

		internal void AddCheckSumEntryBuffer(object obj)
		{
			if (obj != null)
			{
				if (obj is string)
				{
					// The type code (1 for a string, 2 for a DWORD, 3 for binary) is added before
					// the payload bytes, matching EntryValueType.
					Checksum += 1;
					AddCheckSumEntryBufferString((string)obj);
				}
				else if (obj is uint)
				{
					Checksum += 2;
					// The DWORD is summed over its 4 bytes in machine byte order, the same order
					// that SetNextEntryBuffer writes.
					byte[] numBuf = BitConverter.GetBytes((uint)obj);
					for (int iPos = 0; iPos < numBuf.Length; iPos++)
					{
						Checksum += numBuf[iPos];
					}
				}
				else if (obj is byte[])
				{
					Checksum += 3;
					byte[] Buf = (byte[])obj;
					for (int iPos = 0; iPos < Buf.Length; iPos++)
					{
						Checksum += Buf[iPos];
					}
				}
			}
		}

		/// <summary>
		/// Unlike AddCheckSumString, bytes here are added without sign extension, and the
		/// terminating zero adds nothing to the sum.
		/// </summary>
		internal void AddCheckSumEntryBufferString(string str)
		{
			Encoding currEnc = DbNodeRootStreamBuffer.GetEncoding;
			byte[] utf8 = Encoding.GetEncoding(currEnc.CodePage).GetBytes(str);   // Destination array
			foreach (byte bi in utf8)
			{
				Checksum = Checksum + bi;
			}
		}



		#endregion
	}
}
