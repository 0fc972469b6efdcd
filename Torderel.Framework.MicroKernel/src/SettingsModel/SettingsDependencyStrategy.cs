namespace Torderel.Framework.SettingsModel
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Linq;
	using Torderel.Framework.ConfigurationModel;
	using Torderel.Framework.Diagnostics;
	using Torderel.Framework.ObjectBuilder;
	using NotPresentBehavior = Torderel.Framework.ConfigurationModel.NotPresentBehavior;

	/// <summary>
	/// Strategy for handling dependencies on <see cref="ISettings"/> objects for management and persisting them properly.
	/// </summary>
	internal sealed class SettingsDependencyStrategy : BuilderStrategy
	{
		/// <summary>
		/// Called during the chain of responsibility for a build operation. This implementation ensures that we can
		/// resolve the <see cref="SettingsDependencyAttribute"/> declarations properly.
		/// </summary>
		/// <param name="context">The context for the operation.</param>
		/// <param name="typeToBuild">The type to perform the build up for.</param>
		/// <param name="existing">The object being built up, or null, if the
		/// strategy is to construct the object.</param>
		/// <param name="idToBuild">The ID to extract the policies with.</param>
		/// <returns>
		/// The result of the buildup process.
		/// </returns>
		public override object BuildUp(IBuilderContext context, Type typeToBuild, object existing, string idToBuild)
		{
			Guard.ArgumentNotNull(context, "context");
			// Types without reflection info or without any SettingsDependencyAttribute pass
			// through untouched.
			var typeInformation = context.Policies.Get<ITypeReflectionPolicy>(typeToBuild, null);
			if (typeInformation != null && typeInformation.HasAttribute(typeof(SettingsDependencyAttribute)))
			{
				var setterPolicy = context.Policies.Get<IPropertySetterPolicy>(typeToBuild, idToBuild);
				if (setterPolicy != null)
				{
					List<string> removeProperties = null;
					foreach (var setter in setterPolicy.Properties)
					{
						object value;
						try
						{
							// Each property value is resolved up front so missing settings can be
							// found before the base strategy sets properties.
							value = setter.Value.GetValue(context, typeToBuild, idToBuild, null);
						}
						catch (ConfigurationException cex)
						{
							// The wrapped exception adds the type and id being built, keeping the
							// original as the inner exception.
							throw new ConfigurationException(
								string.Format(
									CultureInfo.InvariantCulture,
									"Resolving Settings Dependency failed whilst building type {0} with id {1}",
									typeToBuild,
									idToBuild),
								ExceptionMessagePriority.Low,
								cex);
						}

						if (value == null)
						{
							var property = setter.Value.SelectProperty(context, typeToBuild, idToBuild);
							// A null value only drops the property when its attribute asks to
							// skip; other behaviors leave it for the base strategy to handle.
							foreach (var settingsAttribute in typeInformation.GetMemberAttributes(property, true).OfType<SettingsDependencyAttribute>().Where(settingsAttribute => settingsAttribute.NotPresentBehavior == NotPresentBehavior.Skip))
							{
								if (removeProperties == null)
								{
									removeProperties = new List<string>();
								}

								// With several matching attributes the same key can be added more
								// than once; removing an absent key again is harmless for a
								// dictionary.
								removeProperties.Add(setter.Key);
							}
						}
					}

					// Removal happens after the loop because changing Properties while enumerating
					// it would throw.
					if (removeProperties != null)
					{
						foreach (var propertyName in removeProperties)
						{
							setterPolicy.Properties.Remove(propertyName);
						}
					}
				}
			}

			// The base strategy then runs without the skipped setters, so those properties keep
			// their current values.
			return base.BuildUp(context, typeToBuild, existing, idToBuild);
		}

		/// <summary>Called during the chain of responsibility for a teardown operation. This implementation saves the injected settings objects that have auto-save enabled.</summary>
		/// <param name="context">Context information for the teardown.</param>
		/// <param name="item">The item getting torn down.</param>
		/// <returns>
		/// Item to actually discard.
		/// </returns>
		public override object TearDown(IBuilderContext context, object item)
		{
			if (item != null)
			{
				Guard.ArgumentNotNull(context, "context");
				var typeInformation = context.Policies.Get<ITypeReflectionPolicy>(item.GetType(), null);
				if (typeInformation != null && typeInformation.HasAttribute(typeof(SettingsDependencyAttribute)))
				{
					// Only the concrete SettingsManager offers WriteSettings; other
					// ISettingsManager implementations mean nothing is saved.
					var manager = GetService<ISettingsManager>(context) as SettingsManager;
					if (manager != null)
					{
						foreach (var prop in typeInformation.Properties.Where(p => p.CanRead))
						{
							// Only the first settings attribute on each property decides whether
							// and where it is saved.
							var settingsDependency = typeInformation.GetMemberAttributes(prop, true).OfType<SettingsDependencyAttribute>().FirstOrDefault();
							if (settingsDependency != null && settingsDependency.AutoSave == true)
							{
								var settingsContext = settingsDependency.SettingsContextKey;
								if (string.IsNullOrEmpty(settingsContext))
								{
									// Without an explicit context key, the context active at
									// teardown time is used, which may differ from the one active
									// at build time.
									settingsContext = manager.ActiveSettingsContextKey;
								}

								var settings = prop.GetValue(item, null) as ISettings;
								// Nothing is written when no context is known or the property
								// holds no ISettings object.
								if (!string.IsNullOrEmpty(settingsContext) && settings != null)
								{
									manager.WriteSettings(settingsContext, settings, settingsDependency.SettingsKey);
								}
							}
						}
					}
				}
			}

			// The base teardown runs after saving, so the item is still intact while its
			// properties are read.
			return base.TearDown(context, item);
		}

		[CanBeNull]
		private static T GetService<T>([NotNull] IBuilderContext context)
		{
			// A locator that is not an IReadableLocator throws InvalidCastException here; only a
			// null locator gives the default.
			var readableLocator = (IReadableLocator)context.Locator;
			var result = readableLocator?.Get(new DependencyResolutionLocatorKey(typeof(T), null));
			if (result != null)
			{
				return (T)result;
			}

			// Returns null for reference types when the service is not registered.
			return default(T);
		}
	}
}
