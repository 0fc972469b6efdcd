namespace Torderel.Framework.RemoteServiceModel.Streaming
{
	using System;
	using Torderel.Framework.Diagnostics;
	using System.Globalization;

	public class StreamingEndpointConfiguration
	{
		public string HostApplicationKey { get; private set; }

		public string ServerName { get; private set; }

		/// <summary>
		/// Host key is required; an empty server name falls back to "localhost".
		/// </summary>
		public StreamingEndpointConfiguration(string hostApplicationKey, string serverName)
		{
			if (string.IsNullOrEmpty(hostApplicationKey))
			{
				// An empty string also raises ArgumentNullException here.
				throw new ArgumentNullException("hostApplicationKey", "Argument is null or empty.");
			}

			if (string.IsNullOrEmpty(serverName))
			{
				this.ServerName = "localhost";
			}
			else
			{
				this.ServerName = serverName;
			}

			this.HostApplicationKey = hostApplicationKey;
		}

		public StreamingEndpointConfiguration(string hostApplicationKey)
		: this(hostApplicationKey, "localhost")
		{
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0}[HostApplicationKey={1}, ServerName={2}]", base.ToString(), this.HostApplicationKey, this.ServerName);
		}
	}
}
