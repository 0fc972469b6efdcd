namespace Torderel.Framework.RemoteServiceModel.Datacenter
{
	using System;

	/// <summary>
	/// Outcome flag with the exception that explains a failure, if any.
	/// </summary>
	public class ResultSetClass
	{
		public bool Result { get; set; }

		public Exception Exception { get; set; }
	}
}
