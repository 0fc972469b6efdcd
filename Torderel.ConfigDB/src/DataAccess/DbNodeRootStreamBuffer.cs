using System;
using System.Linq;
using System.Text;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.DataAccess
{
	/// <summary>
	/// Helper class to access the buffer of the bootree
	/// All function will rely on the position of the internal pointer
	/// </summary>
	internal class DbNodeRootStreamBuffer
	{
		/// <summary>
		/// Current position inside the buffer
		/// </summary>
		private int currPos = 0;

		/// <summary>
		/// Provides a safe private _setter but a PUBLIC get
		/// </summary>
		public byte[] ByteStream { get; private set; }

		/// <summary>
		/// Provides a safe private _setter but a PUBLIC get
		/// </summary>
		public ulong ByteStreamLength { get; private set; }

		/// <summary>
		/// Context node for error analysis and informational purposes
		/// </summary>
		private readonly DbNodeRootStream contextNode;


		/// <summary>
		/// Initializes the class with a byte array and the current position is set to 0
		/// </summary>
		/// <param name="stream">The new buffer</param>
		/// <param name="contextNode">Context node for error analysis and informational purposes</param>
		public DbNodeRootStreamBuffer(byte[] stream, DbNodeRootStream contextNode)
		{
			// Every read and write starts at offset 0 and advances the same cursor, so reads and
			// writes on one instance must run in the same order as the stream layout.
			currPos = 0;
			ByteStream = stream;
			this.contextNode = contextNode;
		}

		/// <summary>
		/// Special constructor for the DbNodeRootStreamBufferCalculator
		/// </summary>
		public DbNodeRootStreamBuffer()
		{ }

		/// <summary>
		/// Gets the encoding for the native dll
		/// </summary>
		public static Encoding GetEncoding { get { return System.Text.Encoding.GetEncoding("Windows-1252"); } }

		/// <summary>
		/// Returns the next UInt32 from the buffer and increments the position by 4
		/// </summary>
		/// <returns>The next 4 byte from the buffer</returns>
		public UInt32 GetNextFourByteFromStream()
		{
			// BitConverter uses the machine's byte order, which on .NET Framework on x86/x64 is
			// little-endian; it throws if fewer than 4 bytes remain after currPos.
			UInt32 val = BitConverter.ToUInt32(ByteStream, currPos);
			currPos += 4; // advance to next entry
			return val;
		}

		/// <summary>
		/// Returns the next UInt16 from the buffer and increments the position by 2
		/// </summary>
		/// <returns>The next 2 byte from the buffer</returns>
		public int GetNextTwoByteFromStream()
		{
			// Read as an unsigned 16-bit value, so the result is always between 0 and 65535 and is
			// never negative.
			int val = BitConverter.ToUInt16(ByteStream, currPos);
			currPos += 2; // advance to next entry
			return val;
		}

		/// <summary>
		/// Get the next byte from the buffer and increments the position by one
		/// </summary>
		/// <returns>Next byte</returns>
		public int GetNextByte()
		{
			int val = ByteStream[currPos];
			currPos++;
			return val;
		}

		/// <summary>
		/// Returns a string FROM the buffer (this is c style _group or _entry name terminated by a zero)
		/// At the end, the terminating zero is placed before the new position for convenience
		/// </summary>
		/// <returns>A c style string</returns>
		public string GetNextCString()
		{
			// Names carry a one-byte length prefix, so a name is at most 255 encoded bytes, and no
			// terminating zero is read or skipped here.
			int stringLen = GetNextByte();

			// Windows-1252 is a single-byte code page, so stringLen bytes give exactly stringLen
			// characters.
			string retVal = System.Text.Encoding.GetEncoding(GetEncoding.CodePage).GetString(ByteStream, currPos, stringLen);
			//after the reading of the _group/_entry name, recal the advanced position
			currPos += stringLen;
			return retVal;
		}

		/// <summary>
		/// Returns the next entry in the tree and increment the buffer position after it
		/// </summary>
		/// <returns>entry in the buffer</returns>
		[SuppressMessage("Torderel.Usage", "DV2202:PreferMessageToExceptionWithPriorityHigh")]
		[SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.UInt32.ToString")]
		public object GetNextEntryBuffer()
		{
			// The 2-byte length counts the 4-byte type field plus the payload but not itself; for
			// example a DWORD entry stores 8 (4 type + 4 value).
			int tempLen = GetNextTwoByteFromStream();
			Object returnbuffer = null;
			//only if there is something to read, or the length minimum we need 
			if ((tempLen != 0) && (tempLen >= 4))
			{
				// Lengths 1 to 3 fall through this check without reading anything further, so the
				// cursor stays just after the length field and null is returned.
				UInt32 iEntryType = GetNextFourByteFromStream();
				switch (iEntryType)
				{
					case (UInt32)EntryValueType.SZString:
						{  // SZ
							// The trailing zero byte is left out of the string, but the cursor
							// below still skips it. For "AB" the length is 7: 7 - 4 - 1 = 2
							// characters decoded, 3 bytes skipped.
							returnbuffer = System.Text.Encoding.GetEncoding(GetEncoding.CodePage).GetString(ByteStream, currPos, (tempLen - 4) - 1);
							currPos += tempLen - 4;
							break;
						}
					case (UInt32)EntryValueType.DWord:
						{ // DWORD
							// The stored length is not used here; exactly 4 value bytes are read,
							// so a DWORD entry whose length is not 8 moves the cursor out of step
							// with the stream.
							UInt32 Wert = BitConverter.ToUInt32(ByteStream, currPos);
							currPos += 4;
							returnbuffer = Wert;
							break;
						}
					case (UInt32)EntryValueType.Binary:
						{  // Binär
							// A binary entry with length exactly 4 gives an empty array, not null.
							byte[] returnbufferForLoop = new byte[tempLen - 4];
							for (int iPos = 0; iPos < (tempLen - 4); iPos++)
							{
								returnbufferForLoop[iPos] = ByteStream[currPos];
								currPos++;
							}
							returnbuffer = returnbufferForLoop;
							break;
						}
					default:
						{
							// An unknown type code stops parsing with an exception, because the
							// cursor position past it can no longer be trusted.
							Error.IConfigDBError anError = new ErrorHandling.CdbErrorLowLevel.CdbErrorUnknownEntryInStream(this, (contextNode != null ? contextNode.ToString() : string.Empty), iEntryType.ToString());
							throw new ConfigException(anError);
						}
				}
			}
			// A length of 0 means an empty entry, so null is returned after only the 2 length
			// bytes have been consumed.
			return returnbuffer;
		}



		/// <summary>
		/// These numbers are the type codes stored in the stream and added into
		/// DBNodeRootStreamChecksum, so changing them breaks existing data and checksums.
		/// </summary>
		public enum EntryValueType
		{
			SZString = 1,
			DWord = 2,
			Binary = 3
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static string HexDump(byte[] bytes, int bytesPerLine = 16, bool charColumnOnly = false)
		{
			if (bytes == null)
			{
				return "<null>";
			}
			int bytesLength = bytes.Length;

			char[] HexChars = "0123456789ABCDEF".ToCharArray();

			// Each line has an 8-digit hex offset, 3 spaces, 3 characters per byte, one extra
			// space after every 8 bytes, 2 spaces, the character column, then a newline. With 16
			// bytes per line the characters start at 11 + 48 + 1 + 2 = 62.
			int firstHexColumn =
				  8                       // 8 characters for the _position
				  + 3;                   // 3 spaces

			int firstCharColumn = firstHexColumn
								+ bytesPerLine * 3       // - 1 for not a byte after the last one
								+ (bytesPerLine - 1) / 8 // to take into account the additional space after 8 characters
								+ 2;                    // 2 spaces 

			int lineLength = firstCharColumn
							+ bytesPerLine           // - 1 + 1 for _newline character
							+ System.Environment.NewLine.Length;

			if (charColumnOnly)
			{
				lineLength = lineLength - firstCharColumn;
			}

			// Subtracting 2 assumes a two-character NewLine ("\r\n" on Windows); with any other
			// length the line would not match lineLength.
			char[] line = (new String(' ', lineLength - 2) + System.Environment.NewLine).ToCharArray();

			// This rounds up, so for example 17 bytes at 16 per line gives 2 lines.
			int expectedLines = (bytesLength + bytesPerLine - 1) / bytesPerLine;

			StringBuilder result = new StringBuilder(expectedLines * lineLength);

			for (int i = 0; i < bytesLength; i += bytesPerLine)
			{
				if (!charColumnOnly)
				{
					// Each line writes the offset i as 8 hex digits, taking the highest nibble
					// first.
					line[0] = HexChars[(i >> 7 * 4) & 0xF];
					line[1] = HexChars[(i >> 6 * 4) & 0xF];
					line[2] = HexChars[(i >> 5 * 4) & 0xF];
					line[3] = HexChars[(i >> 4 * 4) & 0xF];
					line[4] = HexChars[(i >> 3 * 4) & 0xF];
					line[5] = HexChars[(i >> 2 * 4) & 0xF];
					line[6] = HexChars[(i >> 1 * 4) & 0xF];
					line[7] = HexChars[(i >> 0 * 4) & 0xF];
				}

				int hexColumn = firstHexColumn;
				int charColumn = firstCharColumn;

				if (charColumnOnly)
				{
					charColumn = 0;
				}

				for (int j = 0; j < bytesPerLine; j++)
				{
					// This adds an extra gap column after every group of 8 bytes.
					if (j > 0 && (j & 7) == 0) hexColumn++;
					if ((i + j) >= bytesLength)
					{
						if (!charColumnOnly)
						{
							line[hexColumn] = ' ';
							line[hexColumn + 1] = ' ';
							line[charColumn] = ' ';
						}
					}
					else
					{
						byte b = bytes[i + j];
						if (!charColumnOnly)
						{
							line[hexColumn] = HexChars[(b >> 4) & 0xF];
							line[hexColumn + 1] = HexChars[b & 0xF];
						}
						// Control characters below 32 are shown as the middle dot (183) so the
						// dump stays on one line.
						line[charColumn] = (char)(b < 32 ? 183 : b);
					}
					hexColumn += 3;
					charColumn++;
				}
				result.Append(line);
			}
			return result.ToString();
		}

		#region Writing Routines

		/// <summary>
		/// Writes a unsigned integer into the stream and increments the position by 4
		/// </summary>
		/// <param name="toWrite">Value to write</param>
		public void SetNextUInt(uint toWrite)
		{
			//Write the entry with the correct type
			byte[] OutputBuffer = BitConverter.GetBytes(toWrite);
			// This uses the same machine byte order as GetNextFourByteFromStream, so the write can
			// be read back with the matching call.
			foreach (byte currByte in OutputBuffer)
			{
				ByteStream[currPos] = currByte;
				currPos++;
			}
		}

		/// <summary>
		/// Writes a unsigned integer as ushort into the stream and increments the position by 2
		/// </summary>
		/// <param name="toWrite">Value to write</param>
		public void SetNextUShort(uint toWrite)
		{
			//Write the entry with the correct type
			byte[] OutputBuffer = BitConverter.GetBytes((ushort)toWrite);
			// The cast to ushort silently drops the high bits, so values of 65536 or more wrap
			// around.
			foreach (byte currByte in OutputBuffer)
			{
				ByteStream[currPos] = currByte;
				currPos++;
			}
		}


		/// <summary>
		/// Writes a byte into the stream and increments the position by 1
		/// </summary>
		/// <param name="toWrite">Value to write</param>
		public void SetNextByte(byte toWrite)
		{
			ByteStream[currPos] = toWrite;
			currPos++;
		}

		/// <summary>
		/// Set a CString into the stream (without the length prefix)
		/// </summary>
		/// <param name="toWrite">string</param>
		public void SetNextCString(string toWrite)
		{
			// Unlike GetNextCString, no length byte and no terminating zero are written; the
			// caller must write the length byte beforehand with SetNextByte.
			byte[] OutputBuffer = System.Text.Encoding.GetEncoding(GetEncoding.CodePage).GetBytes(toWrite);
			foreach (byte curByte in OutputBuffer)
			{
				ByteStream[currPos] = curByte;
				currPos++;
			}
		}

		
		/// <summary>
		/// Writes an entry into the stream
		/// </summary>
		/// <param name="toWrite">Value to write</param>
		public void SetNextEntryBuffer(object toWrite)
		{
			// A null value is written as a length-0 entry, which GetNextEntryBuffer reads back as
			// null.
			if (toWrite == null)
			{
				//write length 0 as short
				SetNextUShort(0);
			}
			else
			{
				if (toWrite is string)
				{
					byte[] Buf = System.Text.Encoding.GetEncoding(GetEncoding.CodePage).GetBytes((string)toWrite);

					// The length counts the encoded bytes, the terminating zero and the 4-byte
					// type field. Because SetNextUShort cuts it to 16 bits, a string longer than
					// 65530 bytes gets a wrong length.
					SetNextUShort((uint)Buf.Length + 1 + 4);
					SetNextUInt((uint)EntryValueType.SZString);
					for (int temp = 0; temp < Buf.Length; temp++)
					{
						ByteStream[currPos] = Buf[temp];
						currPos++;
					}
					ByteStream[currPos] = 0;
					currPos++;
				}
				else if (toWrite is uint)
				{
					// The length is fixed at 8: a 4-byte type field plus a 4-byte value.
					SetNextUShort(8);
					SetNextUInt((uint)EntryValueType.DWord);
					//Write the entry with the correct type
					byte[] OutputBuffer = BitConverter.GetBytes((uint)toWrite);
					for (int iPos = 0; iPos < OutputBuffer.Length; iPos++)
					{
						ByteStream[currPos] = OutputBuffer[iPos];
						currPos++;
					}
				}
				else if (toWrite is byte[])
				{
					byte[] Buf = (byte[])toWrite;
					// The length counts the 4-byte type field plus the payload, and it is also cut
					// to 16 bits.
					SetNextUShort((uint)Buf.Length + 4);
					SetNextUInt((uint)EntryValueType.Binary);
					//Write the entry with the correct type
					for (int temp = 0; temp < Buf.Length; temp++)
					{
						ByteStream[currPos] = Buf[temp];
						currPos++;
					}
				}
				else
				{
					//write length 0 as short
					SetNextUShort(0);
				}
			}
		}

		#endregion

		#region Utility Functions to calculate TotalLength

		/// <summary>
		/// These methods only add up the size a later write will need; they must mirror exactly the
		/// byte layout the Set methods write.
		/// </summary>
		internal void AddUShort()
		{
			ByteStreamLength += sizeof(ushort);
		}

		internal void AddByte()
		{
			ByteStreamLength += sizeof(byte);
		}

		internal void AddUInt()
		{
			ByteStreamLength += sizeof(uint);
		}

		internal void AddCString(string str)
		{
			// Adds one byte per character, which matches the encoded size only because
			// Windows-1252 uses one byte per character.
			ByteStreamLength += (ulong)str.Length;
		}

		internal void AddEntryBuffer(object obj)
		{
			// The 2-byte length prefix is always counted, even for null and for types that are not
			// supported, because SetNextEntryBuffer always writes it.
			AddUShort();

			if (obj == null)
			{
				return;
			}

			if (obj is string)
			{
				AddUInt();
				AddCString(obj.ToString());
				// This byte is the terminating zero written after a string value.
				AddByte();
			}
			else if (obj is uint)
			{
				AddUInt();
				AddUInt();
			}
			else if (obj is byte[])
			{
				AddUInt();
				int addVal = 0;
				byte[] bytes = (byte[])obj;
				addVal = bytes.Length;
				ByteStreamLength += (ulong)addVal;				
			}
		}

		#endregion
	}
}
