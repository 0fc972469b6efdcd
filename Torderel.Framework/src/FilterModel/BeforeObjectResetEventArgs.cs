using System;

namespace Torderel.Framework.FilterModel
{
	/// <summary>
	/// Eventargumente, bevor ein Objekt zurückgesetzt wird.
	/// </summary>
	public class BeforeObjectResetEventArgs : EventArgs
	{
		/// <summary>
		/// Bestimmt, ob das Zurücksetzen abgebrochen werden soll.
		/// </summary>
		public bool Cancel { get; set; }

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public BeforeObjectResetEventArgs()
		{
		}
	}
}
