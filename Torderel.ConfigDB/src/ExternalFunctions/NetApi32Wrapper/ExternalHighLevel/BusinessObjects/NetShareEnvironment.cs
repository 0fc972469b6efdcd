namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.BusinessObjects
{
	using System;

	using ErrorHandling;

	using ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32Functions;
	using ExternalFunctions.NetApi32Wrapper.Interfaces;

	internal class NetShareEnvironment : INetShareEnvironment
	{
		#region Public methods.

		/// <summary>
		/// Only wraps the error and the caught exception in a new ConfigException. Nothing is
		/// logged or thrown here.
		/// </summary>
		public IConfigException GetConfigException(Torderel.ConfigDB.Error.IConfigDBError err, Exception exception)
		{
			return new ConfigException(err, exception);
		}

		public INetShare[] GetShares(string servername)
		{
			return NetApi32Native.NetShareEnum(servername);
		}

		#endregion
	}
}
