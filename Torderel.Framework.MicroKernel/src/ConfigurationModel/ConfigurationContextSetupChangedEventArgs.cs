/*
 * Event data for a setup change in a configuration context. It carries the affected context, the
 * key of the changed item (null when the observer reports a cleared collection) and which kind of
 * setup changed. All three values can still be set after construction.
 */
namespace Torderel.Framework.ConfigurationModel
{
	using System;

	public sealed class ConfigurationContextSetupChangedEventArgs : EventArgs
	{
		private IConfigurationContext compContext;
		private string itemKey;
		private ConfigurationContextSetupChangeReason reason;

		public ConfigurationContextSetupChangedEventArgs(IConfigurationContext componentContext, string itemKey, ConfigurationContextSetupChangeReason reason)
		{
			this.compContext = componentContext;
			this.itemKey = itemKey;
			this.reason = reason;
		}

		public ConfigurationContextSetupChangeReason Reason
		{
			get
			{
				return this.reason;
			}

			set
			{
				this.reason = value;
			}
		}

		public IConfigurationContext ConfigurationContext
		{
			get
			{
				return this.compContext;
			}

			set
			{
				this.compContext = value;
			}
		}

		public string ItemKey
		{
			get
			{
				return this.itemKey;
			}

			set
			{
				this.itemKey = value;
			}
		}
	}
}
