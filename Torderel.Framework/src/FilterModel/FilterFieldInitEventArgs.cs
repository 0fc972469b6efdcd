using System;

namespace Torderel.Framework.FilterModel
{
	/// <summary>
	/// Eventargumente für das Event 'FilterInitializing' bzw. 'FilterInitialized'
	/// </summary>
	public class FilterFieldInitEventArgs : EventArgs
	{
		private IFilterField field;

		/// <summary>
		/// Das Filterfeld.
		/// </summary>
		public IFilterField Field
		{
			get { return field; }
			set { field = value; }
		}

		/// <summary>
		/// The constructor overwrites this default.
		/// </summary>
		private bool addToFields = true;

		/// <summary>
		/// Bestimmt, ob das Feld den Filterfeldern hinzugefügt werden soll.
		/// </summary>
		public bool AddToFields
		{
			get { return addToFields; }
			set { addToFields = value; }
		}

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="field">Das Filterfeld.</param>
		/// <param name="addToFields">Ob das Feld den Filterfeldern hinzugefügt werden soll.</param>
		public FilterFieldInitEventArgs(IFilterField field, bool addToFields)
		{
			this.field = field;
			this.addToFields = addToFields;
		}
	}
}
