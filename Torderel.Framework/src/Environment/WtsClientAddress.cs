using System;
using System.Runtime.InteropServices;
using System.Text;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Environment
{
	/// <summary>
	/// Beschreibt die Client-Adresse einer Terminal-Server-Sitzung.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct WtsClientAddress
	{
		/// <summary>
		/// Clientadresses family
		/// </summary>
		uint addressFamily;

		// Rückgabefeld in 20 Byte-Structure (16 Byte für Adresse, 4 Byte Puffer)
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
		byte[] address;

		/// <summary>
		/// Establishes the address family for the connection endpoint.
		/// </summary>
		public uint AddressFamily
		{
			get
			{
				return addressFamily;
			}
			set
			{
				addressFamily = value;
			}
		}

		/// <summary>
		/// Liefert die Bytes der Client-Adresse als Hex-Text.
		/// </summary>
		/// <returns>Hex text of the address bytes</returns>
		public string GetByteAddressString()
		{
			// A 20-byte buffer gives 60 characters ("XX " each), so the capacity of 50 grows once.
			var builder = new StringBuilder("", 50);

			// Throws NullReferenceException on a default struct, where address is null.
			for (var i = 0u; i < address.Length; i++)
			{
				builder.AppendFormat("{0:X2} ", address[i]);
			}

			return builder.ToString();
		}

		/// <summary>
		/// Liefert die Client-IP-Adresse (IPv4 oder IPv6) als Text.
		/// </summary>
		/// <returns>empty string if invalid AddressFamily</returns>
		public string GetIPAddressString()
		{
			var strReturn = "";

			try
			{
				switch (addressFamily)
				{
					// For IPv4 the four address bytes start at offset 2 of the buffer.
					case (int)DVAddressFamily.AF_INET:
						var ipv4Bytes = new byte[4];
						for (var i = 0; i < 4; i++)
						{
							ipv4Bytes[i] = address[i + 2];
						}

						// IPAddress takes a 4-byte array as IPv4 and a 16-byte array as IPv6.
						strReturn = new System.Net.IPAddress(ipv4Bytes).ToString();
						break;
					case (int)DVAddressFamily.AF_INET6:
						// For IPv6 the first 16 bytes of the buffer are read.
						var ipv6Bytes = new byte[16];
						for (var i = 0; i < 16; i++)
						{
							ipv6Bytes[i] = address[i];
						}

						strReturn = new System.Net.IPAddress(ipv6Bytes).ToString();
						break;
					default:
						// Any other family is logged and an empty string is returned instead of
						// throwing.
						Tracer.Error(Namespace.TraceCategoryTermSrvInfo, "Could not convert byte buffer to IPAddress - empty string will be returned!");
						break;
				}
			}
			catch (ArgumentNullException ex)
			{
				Tracer.Critical(Namespace.TraceCategoryTermSrvInfo, ex);
				throw;
			}
			catch (Exception ex)
			{
				// Failures are traced and rethrown with throw, which keeps the stack trace.
				Tracer.Critical(Namespace.TraceCategoryTermSrvInfo, ex);
				throw;
			}

			return strReturn;
		}

		/// <summary>
		/// Stringdarstellung.
		/// </summary>
		/// <returns>String.</returns>
		public override string ToString()
		{
			var strRet = new StringBuilder("", 50);

			strRet.Append("WTS-ClientAddress => ");
			strRet.Append("AddressFamily: " + addressFamily);
			// Can throw, because GetIPAddressString rethrows its failures.
			strRet.Append(", Address: " + GetIPAddressString());

			return strRet.ToString();
		}
	}
}
