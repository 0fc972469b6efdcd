namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// Specifies the file mode when logging is initialized.
	/// </summary>
	public enum SessionFileMode 
	{
		/// <summary>
		/// A new timestamp (like: SOLVERIATrace_00001.log) folder will be created.
		/// </summary>
		TimestampFolder,
		/// <summary>
		/// Creates (overwrites) a new SOLVERIATrace.log file.
		/// </summary>
		Create,
		/// <summary>
		/// Appends events to the existing SOLVERIATrace.log file.
		/// </summary>
		Append,
		/// <summary>
		/// Values are implicit, so None is 3 and TimestampFolder is 0; inserting members earlier
		/// shifts stored values.
		/// </summary>
		None
	}
}
