namespace Torderel.Framework.Environment
{
	/// <summary>
	/// The Windows address families a terminal server client address is reported in
	/// (WTS_CLIENT_ADDRESS.AddressFamily).
	/// </summary>
	internal enum DVAddressFamily
	{
		AF_UNSPEC = 0,
		AF_INET = 2,
		AF_INET6 = 23,
	}
}
