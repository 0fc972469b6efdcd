using System;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.SettingsModel
{
	/// <summary>
	/// Stores settings by key and type, with an optional fallback context.
	/// </summary>
	public interface ISettingsContext : Collections.IKeyedObject {
		#region Properties

		[CanBeNull]
		string Name { get; set; }

		[CanBeNull]
		string Description { get; set; }

		[CanBeNull]
		string FallbackSettingsContextKey { get; set; }
		#endregion

		#region Methods

		/// <summary>
		/// Returns false when the settings are not found; the out values may be null.
		/// </summary>
		[ContractAnnotation("settingsKey:null => halt; settingsType:null => halt")]
		bool TryReadSettings([NotNull] string settingsKey, [NotNull] Type settingsType, [CanBeNull] out ISettings settings, [CanBeNull] out IDictionary<string, string> metadata);

		/// <summary>
		/// A null settings object halts; the bool reports success.
		/// </summary>
		[ContractAnnotation("settings:null => halt")]
		bool WriteSettings(string settingsKey, [NotNull] ISettings settings, IDictionary<string, string> metadata);

		[ContractAnnotation("settingsKey:null => halt; settingsType:null => halt")]
		bool RemoveSettings([NotNull] string settingsKey, [NotNull] Type settingsType);

		[Pure, ContractAnnotation("settingsType:null => halt")]
		bool IsTypeHandled([NotNull] Type settingsType);
		#endregion

		/// <summary>
		/// Raised after the context has been flushed.
		/// </summary>
		event EventHandler<SettingsContextFlushedEventArgs> Flushed;
		bool RemoveAllSettings();
	}
}
