using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;


namespace Torderel.Framework.ConfigurationModel
{
	#region IConfigurationManager
	/// <summary>
	/// Combines reading and writing section data with registering the sections, section handlers
	/// and storage providers behind them. Only the members marked CanBeNull accept a null context.
	/// </summary>
	public interface IConfigurationManager : IConfigurationRepository, IConfigurationContextManager
	{

		#region Members
		#region SectionHandler related
		[Pure]
		bool IsSectionDefined([CanBeNull] IConfigurationContext componentContext,
			string sectionKey);

		[Pure]
		bool IsSectionDefined([CanBeNull] IConfigurationContext componentContext, 
			[CanBeNull] Type sectionType);

		/// <summary>
		/// The handler and provider are given as string references, the same values ISectionSetup
		/// exposes as SectionHandlerRef and StorageProviderRef.
		/// </summary>
		ISectionSetup AddSection([CanBeNull] IConfigurationContext componentContext,
			string key,
			string version,
			string sectionHandler,
			string storageProvider,
			params KeyValuePair<string, object>[] customParameters);

		/// <summary>
		/// Same as the key overload, except that the section is identified by its type instead of a
		/// key string.
		/// </summary>
		ISectionSetup AddSection([CanBeNull] IConfigurationContext componentContext,
			Type sectionType,
			string version,
			string sectionHandler,
			string storageProvider,
			params KeyValuePair<string, object>[] customParameters);

		void RemoveSection([CanBeNull] IConfigurationContext componentContext,
			string key);

		IKeyedObjectCollection<ISectionSetup> GetSections([CanBeNull] IConfigurationContext componentContext);

		/// <summary>
		/// Returns null when nothing in the context matches. FindAllSections never returns null.
		/// </summary>
		[CanBeNull]
		ISectionSetup FindSection([CanBeNull] IConfigurationContext componentContext, [NotNull]ConfigurationContextPredicate<ISectionSetup> match);

		[NotNull]
		ReadOnlyCollection<ISectionSetup> FindAllSections([NotNull]ConfigurationContextPredicate<ISectionSetup> match);

		/// <summary>
		/// Takes a section match string instead of a key. Unlike AddSection, the context here
		/// carries no CanBeNull annotation.
		/// </summary>
		ISectionSetup AddSectionTemplate(IConfigurationContext componentContext, 
			string sectionMatch, 
			string version, 
			string sectionHandler, 
			string storageProvider, 
			params KeyValuePair<string, object>[] customParameters);
		#endregion


		#region ContentProcessor related
		ISectionHandlerSetup AddSectionHandler(IConfigurationContext componentContext,
			string key,
			string implementerTypeRef,
			string managerProtocolTypeRef,
			params KeyValuePair<string, object>[] customParameters);

		/// <summary>
		/// This overload has no manager protocol type reference. ManagerProtocolTypeRef can still
		/// be set afterwards through its setter.
		/// </summary>
		ISectionHandlerSetup AddSectionHandler(IConfigurationContext componentContext,
			string key,
			string implementerTypeRef,
			params KeyValuePair<string, object>[] customParameters);

		void RemoveSectionHandler([CanBeNull] IConfigurationContext componentContext, string key);

		IKeyedObjectCollection<ISectionHandlerSetup> GetSectionHandlers([CanBeNull] IConfigurationContext componentContext);

		[CanBeNull]
		ISectionHandlerSetup FindSectionHandler([CanBeNull] IConfigurationContext componentContext, [NotNull]ConfigurationContextPredicate<ISectionHandlerSetup> match);

		[NotNull]
		ReadOnlyCollection<ISectionHandlerSetup> FindAllSectionHandlers([NotNull]ConfigurationContextPredicate<ISectionHandlerSetup> match);
		#endregion


		#region StorageProvider related
		IStorageProviderSetup AddStorageProvider(IConfigurationContext componentContext,
			string key,
			string implementerTypeRef,
			string managerProtocolTypeRef,
			params KeyValuePair<string, object>[] customParameters);

		/// <summary>
		/// This overload has no manager protocol type reference. ManagerProtocolTypeRef can still
		/// be set afterwards through its setter.
		/// </summary>
		IStorageProviderSetup AddStorageProvider(IConfigurationContext componentContext,
			string key,
			string implementerTypeRef,
			params KeyValuePair<string, object>[] customParameters);

		void RemoveStorageProvider([CanBeNull] IConfigurationContext componentContext, string key);

		IKeyedObjectCollection<IStorageProviderSetup> GetStorageProviders([CanBeNull] IConfigurationContext componentContext);

		[CanBeNull]
		IStorageProviderSetup FindStorageProvider([CanBeNull] IConfigurationContext componentContext, [NotNull]ConfigurationContextPredicate<IStorageProviderSetup> match);

		[NotNull]
		ReadOnlyCollection<IStorageProviderSetup> FindAllStorageProviders([NotNull]ConfigurationContextPredicate<IStorageProviderSetup> match);


		#endregion
		#endregion
	}
	#endregion
}
