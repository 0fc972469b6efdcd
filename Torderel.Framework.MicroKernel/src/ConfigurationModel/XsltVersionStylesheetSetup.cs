namespace Torderel.Framework.ConfigurationModel
{
	/// <summary>
	///   Provides the setup of a single version stylesheet of the <see cref="XsltVersionConverter"/>.
	/// </summary>
	public sealed class XsltVersionStylesheetSetup
	{
		#region Fields

		private string version;
		private string fileName;

		#endregion

		#region Constructors

		/// <summary>
		///   Creates a new instance of <see cref="XsltVersionStylesheetSetup"/>.
		/// </summary>
		/// <param name="version">
		///   The version.
		/// </param>
		/// <param name="fileName">
		///   The file name.
		/// </param>
		public XsltVersionStylesheetSetup(string version, string fileName)
		{
			// No validation is done here. Null values are stored as given.
			this.version = version;
			this.fileName = fileName;
		}

		#endregion

		#region Properties

		/// <summary>
		///   Gets or sets the version.
		/// </summary>
		public string Version
		{
			get { return version; }
			set { version = value; }
		}

		/// <summary>
		///   Gets or sets the filename.
		/// </summary>
		public string FileName
		{
			get { return fileName; }
			set { fileName = value; }
		}

		#endregion
	}
}
