using System.ComponentModel;

namespace Torderel.Framework.DirectStart
{
	/// <summary>
	/// Cancelable event args for DirectStartStatus
	/// </summary>
	public class DirectStartStatusCancelEventArgs
		: CancelEventArgs
	{
		/// <summary>
		/// Cancel comes from CancelEventArgs and starts false; handlers set it to pause the start
		/// while this status carries the query context.
		/// </summary>
		private DirectStartStatus directStartStatus;

		/// <summary>
		/// Initializes a new instance of the <see cref="DirectStartStatusCancelEventArgs"/> class.
		/// </summary>
		/// <param name="directStartStatus">DirectStartStatus extends the DirectStartStatus of a Direct Start Cancel status query.</param>
		public DirectStartStatusCancelEventArgs(DirectStartStatus directStartStatus)
		{
			// The status is stored as given, with no null check.
			this.directStartStatus = directStartStatus;
		}

		/// <summary>
		/// Gets or sets DirectStartStatus param.
		/// </summary>
		/// <value>
		/// DirectStartStatus extends the DirectStartStatus of a Direct Start Cancel status query.
		/// </value>
		public DirectStartStatus DirectStartStatus
		{
			get { return directStartStatus; }
			set { directStartStatus = value; }
		}
	}
}
