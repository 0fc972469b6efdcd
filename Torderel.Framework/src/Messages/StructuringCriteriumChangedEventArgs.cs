using System;

namespace Torderel.Framework.Messages
{
	/// <summary>
	/// StructuringCriteriumChangedEventArgs contains the propossed new structuring criteria and the old structuring criteria.
	/// </summary>
	public sealed class StructuringCriteriumChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Either criterium may be null; nothing here checks them.
		/// </summary>
		private readonly StructuringCriterium newStructuringCriterium;
		private readonly StructuringCriterium oldStructuringCriterium;
		/// <summary>
		/// This distinguishes a choice in the drop-down from a programmatic change, so handlers can
		/// react differently.
		/// </summary>
		private readonly bool isUserAction;

		/// <summary>
		/// Initializes a new instance of the <see cref="StructuringCriteriumChangedEventArgs"/> class.
		/// </summary>
		/// <param name="newStructuringCriterium">The new structuring criterium.</param>
		/// <param name="oldStructuringCriterium">The old structuring criterium.</param>
		/// <param name="isUserAction">Is this a user action ?.</param>
		public StructuringCriteriumChangedEventArgs(StructuringCriterium newStructuringCriterium, StructuringCriterium oldStructuringCriterium, bool isUserAction)
		{
			// The values are stored as given; old and new may be the same instance.
			this.newStructuringCriterium = newStructuringCriterium;
			this.oldStructuringCriterium = oldStructuringCriterium;
			this.isUserAction = isUserAction;
		}

		/// <summary>
		/// Gets the old structuring criterium.
		/// </summary>
		/// <value>The old structuring criterium contains the old structuring criteria.</value>
		public StructuringCriterium OldStructuringCriterium
		{
			get
			{
				// This returns the instance passed to the constructor, not a copy.
				return this.oldStructuringCriterium;
			}
		}

		/// <summary>
		/// Gets the new structuring criterium.
		/// </summary>
		/// <value>The new structuring criterium contains the propossed new structuring criteria.</value>
		public StructuringCriterium NewStructuringCriterium
		{
			get
			{
				// This is the proposed criterium; the event itself does not apply it.
				return this.newStructuringCriterium;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this is a user action.
		/// </summary>
		/// <value>true if the user has selected a new structuring criteria from the dropdown box, false otherwise.</value>
		public bool IsUserAction
		{
			get
			{
				// Fixed at construction; handlers cannot change it.
				return this.isUserAction;
			}
		}
	}
}
