namespace Torderel.Framework.SettingsModel
{
	using System;
	using System.Diagnostics;
	using Torderel.Framework.ConfigurationModel;
	using Torderel.Framework.Diagnostics;

	/// <summary>
	/// Details on a <see cref="ISettings" /> registration inside the <see cref="ISettingsManager" />.
	/// </summary>
	[DebuggerTypeProxy(typeof(SettingsInfoDebuggerTypeProxy))]
	[DebuggerDisplay("{type,nq} {settingsKey}")]
	internal sealed class SettingsInfo
	{
		/// <summary>
		/// Held weakly so the registration does not keep the settings object alive; Settings
		/// returns null once it is collected.
		/// </summary>
		private WeakReference settings;
		/// <summary>
		/// Never null: the setter swaps null for a fresh instance, and the constructor keeps this
		/// default when given null.
		/// </summary>
		private SettingsMetadata metadata = new SettingsMetadata();

		public SettingsInfo(ISettings settings, string settingsKey, Type type, NotPresentBehavior notPresentBehavior, string settingsContextKey, bool autoSave, SettingsMetadata metadata, bool walkFallbackChain)
		{
			Type = type;
			NotPresentBehavior = notPresentBehavior;
			SettingsContextKey = settingsContextKey;
			AutoSave = autoSave;
			SettingsKey = settingsKey;
			WalkFallbackChain = walkFallbackChain;
			
			this.settings = new WeakReference(settings);

			if (metadata != null)
			{
				Metadata = metadata;
			}
		}

		public bool WalkFallbackChain { get; private set; }

		public SettingsMetadata Metadata
		{
			get
			{
				return metadata;
			}

			set
			{
				metadata = value ?? new SettingsMetadata();
			}
		}

		public ISettings Settings
		{
			get
			{
				if (settings == null)
				{
					return null;
				}

				// Target can still become null after IsAlive is checked, so the "as" cast also
				// covers a collection in between.
				if (!settings.IsAlive)
				{
					return null;
				}

				return settings.Target as ISettings;
			}

			set
			{
				settings = new WeakReference(value);
			}
		}

		public Type Type { get; private set; }

		public NotPresentBehavior NotPresentBehavior { get; private set; }

		/// <summary>
		/// The only publicly writable detail, so a registration can be moved to another context
		/// after it was created.
		/// </summary>
		public string SettingsContextKey { get; set; }

		public bool AutoSave { get; private set; }

		public string SettingsKey { get; private set; }

		internal class SettingsInfoDebuggerTypeProxy
		{
			private readonly SettingsInfo settingsInfo;

			public SettingsInfoDebuggerTypeProxy(SettingsInfo settingsInfo)
			{
				this.settingsInfo = settingsInfo;
			}

			public int Revision => settingsInfo.metadata.Revision;

			public string BuiltOfFallbackSettingsContextKey => settingsInfo.metadata.FallbackKey;

			public int BuiltOfFallbackSettingsRevision => settingsInfo.metadata.FallbackRevision;

			/// <summary>
			/// Read by the debugger only; when the object has been collected, null is shown instead
			/// of a stale target.
			/// </summary>
			[DebuggerDisplay("{settingsInfo.settings.IsAlive == false) ? \"(not alive)\" : {settingsInfo.settings.Target}")]
			public object Settings => settingsInfo.settings.IsAlive ? settingsInfo.settings.Target : null;

			public Type Type => settingsInfo.Type;
		}
	}
}
