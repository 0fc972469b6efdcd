using System;

namespace Torderel.Framework.FilterModel
{
	/// <summary>
	/// Eventargumente, bevor ein Objekt zerstört wird.
	/// </summary>
	public class BeforeObjectDestroyedEventArgs : EventArgs
	{
		/// <summary>
		/// Bestimmt, ob das Zerstören abgebrochen werden soll.
		/// </summary>
		public bool Cancel { get; set; }

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public BeforeObjectDestroyedEventArgs()
		{
		}
	}
}
