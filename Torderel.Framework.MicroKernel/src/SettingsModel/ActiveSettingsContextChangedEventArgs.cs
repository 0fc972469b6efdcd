namespace Torderel.Framework.SettingsModel
{
	using System;
	using Torderel.Framework.Diagnostics;


	/// <summary>
	/// Event Arguments of the ActiveSettingsContextChanged event of the <see cref="ISettingsManager"/> interface.
	/// </summary>
	public class ActiveSettingsContextChangedEventArgs : EventArgs
	{
		private string oldSettingsContextKey;

		/// <summary>
		/// Initializes a new instance of the <see cref="ActiveSettingsContextChangedEventArgs"/> class.
		/// </summary>
		/// <param name="oldSettingsContextKey">
		/// The old settings context key.
		/// </param>
		/// <param name="newSettingsContextKey">
		/// The new settings context key.
		/// </param>
		public ActiveSettingsContextChangedEventArgs(string oldSettingsContextKey, string newSettingsContextKey)
		{
			// Both keys are stored unchecked; only the old key is marked as possibly null.
			NewSettingsContextKey = newSettingsContextKey;
			OldSettingsContextKey = oldSettingsContextKey;
		}

		/// <summary>
		/// Gets the settings context key of the old active settings context.
		/// </summary>
		/// <value>
		/// The old settings context key.
		/// </value>
		public string OldSettingsContextKey
		{
			// Null is allowed here, so handlers must not assume there was a previously active
			// context.
			[CanBeNull]
			get
			{
				return oldSettingsContextKey;
			}

			private set
			{
				oldSettingsContextKey = value;
			}
		}

		/// <summary>
		/// Gets the settings context key of the new active settings context.
		/// </summary>
		/// <value>
		/// The new settings context key.
		/// </value>
		public string NewSettingsContextKey { get; private set; }
	}
}
