using System;

namespace Torderel.Framework.Data
{
	/// <summary>
	/// Error adds detail to the inherited Message and Databasename fields.
	/// </summary>
	[Serializable]
	public class ErrorMessageEventArgs : InfoMessageEventArgs
	{
		public string Error { get; set; }
	}
}
