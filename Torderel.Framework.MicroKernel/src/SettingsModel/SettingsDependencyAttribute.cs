namespace Torderel.Framework.SettingsModel
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using Torderel.Framework.Diagnostics;
	using Torderel.Framework.ObjectBuilder;
	using NotPresentBehavior = Torderel.Framework.ConfigurationModel.NotPresentBehavior;

	/// <summary>
	/// Attribute for marking dependencies on <see cref="ISettings"/> objects.
	/// Can be used for ctor and property injection. Main use case is to prepare
	/// or provide configuration settings for constructing components that are
	/// settings dependent. Intended to be used with the <see cref="SettingsDependencyStrategy"/>.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
	[MeansImplicitUse(ImplicitUseKindFlags.Assign | ImplicitUseKindFlags.Access)]
	public sealed class SettingsDependencyAttribute : ParameterAttribute
	{
		/// <summary>
		/// Null means "use the type of the marked member", resolved in CreateParameter.
		/// </summary>
		[CanBeNull]
		private Type settingsType;

		/// <summary>
		/// Gets or sets a value indicating whether the <see cref="ISettings"/> object this attribute was used to inject should be auto-saved after
		/// building it up is complete. Setting this to false will not prevent the underlying <see cref="ISettingsManager"/>s save settings semantics
		/// to be used. Default is true. Disable this feature if you want to use the save settings policy that is active on the source
		/// of injected <see cref="ISettings"/>.
		/// </summary>
		/// <value>
		/// <c>true</c> if the underlying <see cref="ISettingsManager"/>s save settings policy is to be used; otherwise, <c>false</c>.
		/// </value>
		public bool AutoSave { get; set; } = true;

		/// <summary>
		/// Initializes a new instance of the <see cref="SettingsDependencyAttribute"/> class.
		/// </summary>
		/// <param name="settingsKey">The key identifying the settings object in the global settings object storage.</param>
		public SettingsDependencyAttribute(string settingsKey)
		{
			SettingsKey = settingsKey;
		}

		/// <summary>
		/// Gets or sets the type of the settings object to inject.
		/// </summary>
		/// <value>
		/// Type of the <see cref="ISettings" /> type implementation that is expected as target to inject /read from.
		/// Setting is optional - if not provided will default to the type of the marked target.
		/// </value>
		[CanBeNull]
		public Type SettingsType
		{
			get
			{
				return settingsType;
			}

			set
			{
				// Null is rejected, so once set the type cannot be cleared back to the member-type
				// default.
				Guard.ArgumentNotNull(value, "value");
				// Only ISettings implementations are accepted, which keeps the cast on injection
				// valid.
				Guard.TypeIsAssignableFromType(typeof(ISettings), value, "value");
				settingsType = value;
			}
		}

		/// <summary>
		/// Gets or sets the behavior in case the requested settings object is not stored in the global settings object storage.
		/// </summary>
		/// <value>
		/// The specified <see cref="NotPresentBehavior" /> defines how not to find a settings object should be handled.
		/// </value>
		public NotPresentBehavior NotPresentBehavior { get; set; }

		/// <summary>
		/// Gets or sets the settings context key addressing the settings context to resolve dependencies to.
		/// </summary>
		/// <value>
		/// The settings context key.
		/// </value>
		/// <remarks>When not set the active settings context is looked up at resolution time on the locator of the respective builder context.</remarks>
		[CanBeNull]
		public string SettingsContextKey { get; set; }


		/// <summary>
		/// Gets the settings key that globally identifies the settings object.
		/// </summary>
		/// <value>
		/// The key of the settings object to look up.
		/// </value>
		public string SettingsKey { get; }

		/// <summary>
		/// Creates a parameter that can be used by objecta builders to resolve the constructor or property dependency.
		/// </summary>
		/// <param name="memberType">Type of the member being injected
		/// It is the type of the argument for constructor injection, and the property type for property injection.</param>
		/// <returns>
		/// The <see cref="IParameter" /> built from the attribute.
		/// </returns>
		public override IParameter CreateParameter(Type memberType)
		{
			// The member itself must be an ISettings type even when SettingsType names a more
			// specific implementation to use instead.
			Guard.TypeIsAssignableFromType(typeof(ISettings), memberType, "memberType");
			// An explicitly set SettingsType wins over the member type. SettingsContextKey is passed
			// on so that reading uses the same context that teardown saves into.
			return new SettingsDependencyParameter(settingsType ?? memberType, SettingsKey, AutoSave, NotPresentBehavior, SettingsContextKey);
		}
	}
}
