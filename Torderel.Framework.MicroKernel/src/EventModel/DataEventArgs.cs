using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.EventModel
{
	/// <summary>
	/// Event arguments that carry one value.
	/// </summary>
	/// <typeparam name="TData">The type of the value.</typeparam>
	public class DataEventArgs<TData> : EventArgs
	{
		private readonly TData data;

		public DataEventArgs(TData data)
		{
			this.data = data;
		}

		public TData Data
		{
			get { return data; }
		}

		public override string ToString()
		{
			return data == null ? string.Empty : data.ToString();
		}
	}
}
