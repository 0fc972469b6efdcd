using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;

namespace Torderel.VGS.BusinessCore.Interface
{
	/// <summary>
	/// Prozessmodell Informationen
	/// </summary>
	public sealed class ProcessModelInfo
	{
		#region Properties

		[Browsable(false)]
		public FileInfo FileInfo
		{
			get; set;
		}

		[Browsable(false)]
		public string SettingKey
		{
			get; private set;
		}


		[ReadOnly(true)]
		[DisplayName("Bezeichnung")]
		public string Caption
		{
			get; set;
		}

		[Browsable(false)]
		public string Description
		{
			get; set;
		}

		[ReadOnly(false)]
		[DisplayName("künftig nicht mehr anzeigen")]
		public bool Ignore
		{
			get; set;
		}

		#endregion


		#region Constructors

		public ProcessModelInfo(FileInfo fileInfo)
		{
			Initialize(fileInfo);
		}

		public ProcessModelInfo(FileInfo fileInfo, string description)
		{
			Initialize(fileInfo);

			Description = description;
		}

		private void Initialize(FileInfo fileInfo)
		{
			FileInfo = fileInfo;

			Ignore = false;

			// With a null file, Caption and SettingKey stay null.
			if (FileInfo != null)
			{
				// Example: "Update_StB_2020-content.xml" becomes caption "Prozessmodell
				// Steuerberater 2020"; the match ignores case.
				var caption = Regex.Replace(FileInfo.Name, "Update_StB_", "Steuerberater ", RegexOptions.IgnoreCase);
				Caption = "Prozessmodell " + RemoveContentFileExtension(caption);

				// Uses the raw file name, not the rewritten caption, so the key keeps the
				// "Update_StB_" prefix, e.g. "Prozessmodell_Update_StB_2020".
				var settingKey = string.Format("Prozessmodell_{0}", fileInfo.Name);
				SettingKey = RemoveContentFileExtension(settingKey);
			}
		}

		#endregion


		#region Private Methods

		private string RemoveContentFileExtension(string value)
		{
			// Relies on FileInfo being set, so it is only called after the null check in
			// Initialize; the extension is used as a regex pattern, so its dot matches any
			// character.
			return Regex.Replace(value, "-content" + FileInfo.Extension, string.Empty, RegexOptions.IgnoreCase);
		}

		#endregion
	}
}
