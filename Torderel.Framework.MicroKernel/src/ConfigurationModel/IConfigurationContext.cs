using System;
using System.Collections.ObjectModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ConfigurationModel
{
	/// <summary>
	/// A configuration context: a named set of configuration (sections, handlers, storage
	/// providers) read through its profile, with an optional location its files are relative to.
	/// </summary>
	public interface IConfigurationContext
	{
		[NotNull]
		string Key { get; }

		[CanBeNull]
		IConfigurationManagerProfile ConfigurationProfile { get; }

		[CanBeNull]
		string Location { get; }
	}

	/// <summary>
	/// Manages the configuration contexts.
	/// </summary>
	public interface IConfigurationContextManager
	{
		event EventHandler<ConfigurationContextEventArgs> ConfigurationContextAdded;

		[NotNull]
		IConfigurationContext DefaultConfigurationContext { get; }

		[NotNull]
		ReadOnlyCollection<IConfigurationContext> ConfigurationContexts { get; }

		[CanBeNull]
		IConfigurationContext FindConfigurationContext([NotNull] Predicate<IConfigurationContext> match);

		[NotNull]
		ReadOnlyCollection<IConfigurationContext> FindAllConfigurationContexts([NotNull] Predicate<IConfigurationContext> match);

		void AddConfigurationContext([NotNull] IConfigurationContext compContext);

		[CanBeNull]
		IConfigurationContext GetConfigurationContext([NotNull] string key);
	}

	/// <summary>
	/// Decides whether an item of a configuration context matches.
	/// </summary>
	public delegate bool ConfigurationContextPredicate<T>([CanBeNull] IConfigurationContext context, T item);

	/// <summary>
	/// What changed in the setup of a configuration context.
	/// </summary>
	public enum ConfigurationContextSetupChangeReason
	{
		SectionChanged,
		SectionHandlerChanged,
		StorageProviderChanged
	}
}
