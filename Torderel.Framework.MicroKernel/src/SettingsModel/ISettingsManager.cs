namespace Torderel.Framework.SettingsModel
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using Torderel.Framework.ConfigurationModel;
  using Torderel.Framework.Diagnostics;
  using Torderel.Framework.EventModel;

  /// <summary>
  /// The settings manager interface. Internal used to define singleton in workitem.
  /// </summary>
  public interface ISettingsManager
  {
    /// <summary>
    /// Gets a lock object that can be used to synchronize thread access.
    /// </summary>
    [NotNull]
    object SyncRoot { get; }

    /// <summary>
    /// Returns a snapshot copy; contexts added or removed later do not change it.
    /// </summary>
    ReadOnlyCollection<ISettingsContext> SettingsContexts { get; }

    /// <summary>
    /// Add new empty settings.
    /// </summary>
    /// <param name="settingsContextKey">Name of the settings context in which the settings should be stored.</param>
    /// <param name="settings">Empty settings</param>
    /// <param name="settingsKey">Unique id wich identify the settings in settings file.</param>
    /// <param name="autoSave">AutoSave flag.</param>
    /// <param name="notPresentBehavior">Behavior if settings with settingsKey and settingsType could not be found in persistance layer.</param>
    void AddSettings(string settingsContextKey, ISettings settings, string settingsKey, bool autoSave, NotPresentBehavior notPresentBehavior);

    /// <summary>
    /// Reads settings of given type and sets internal status to Lockes.
    /// </summary>
    /// <typeparam name="TSettings">The type of the settings which should be returned.</typeparam>
    /// <param name="settingsKey">The id which should be used to read settings from the datastore</param>
    /// <returns>Returns settings of type <typeparamref name="TSettings"/> or null if there are no settings.</returns>
    TSettings ReadSettings<TSettings>(string settingsKey) where TSettings : ISettings;

    /// <summary>
    /// Reads settings of given type and sets internal status to Lockes.
    /// </summary>
    /// <param name="settingsKey">The id which should be used to read settings from the datastore</param>
    /// <param name="settingsType">The type of the settings which should be returned.</param>
    /// <returns>Returns settings of type <paramref name="settingsType"/> or null if there are no settings.</returns>
    ISettings ReadSettings(string settingsKey, Type settingsType);

    /// <summary>
    /// Reads settings of given type and sets internal status to Lockes.
    /// </summary>
    /// <typeparam name="TSettings">The type of the settings which should be returned.</typeparam>
    /// <param name="settingsContextKey">Key of the settings context in which the settings should be stored.</param>    
    /// <param name="settingsKey">The id which should be used to read settings from the datastore</param>
    /// <param name="autoSave">Incidate if the settings should be saved automatically.</param>
    /// <param name="notPresentBehavior">Behavior if settings with settingsKey and type TSettings could not be found in persistance layer.</param>
    /// <returns>Returns settings of type <paramref name="settingsType"/> or the behaviour is defined in notPresentBehavior.</returns>
    TSettings ReadSettings<TSettings>(string settingsContextKey, string settingsKey, bool autoSave, NotPresentBehavior notPresentBehavior) where TSettings : ISettings;

    /// <summary>
    /// Reads settings of given type and sets internal status to Lockes.
    /// </summary>
    /// <typeparam name="TSettings">The type of the settings which should be returned.</typeparam>
    /// <param name="settingsContextKey">Key of the settings context in which the settings should be stored.</param>
    /// <param name="settingsKey">The id which should be used to read settings from the datastore</param>
    /// <param name="autoSave">Incidate if the settings should be saved automatically.</param>
    /// <param name="notPresentBehavior">Behavior if settings with settingsKey and type TSettings could not be found in persistance layer.</param>
    /// <param name="walkFallbackChain">Indicates whether the fallback chain should be evaluated.</param>
    /// <returns>Returns settings of type <paramref name="settingsType"/> or the behaviour is defined in notPresentBehavior.</returns>
    TSettings ReadSettings<TSettings>(string settingsContextKey, string settingsKey, bool autoSave, NotPresentBehavior notPresentBehavior, bool walkFallbackChain) where TSettings : ISettings;

    /// <summary>
    /// Reads settings of given type and sets internal status to Lockes.
    /// </summary>
    /// <param name="settingsContextKey">Key of the settings context in which the settings should be stored.</param>
    /// <param name="settingsKey">The id which should be used to read settings from the datastore</param>
    /// <param name="settingsType">The type of the settings which should be returned.</param>
    /// <param name="autoSave">Incidate if the settings should be saved automatically.</param>
    /// <param name="notPresentBehavior">Behavior if settings with settingsKey and type <paramref name="settingsType"/> could not be found in persistance layer.</param>
    /// <returns>Returns settings of type <paramref name="settingsType"/> or the behaviour is defined in notPresentBehavior.</returns>
    ISettings ReadSettings(string settingsContextKey, string settingsKey, Type settingsType, bool autoSave, NotPresentBehavior notPresentBehavior);

    /// <summary>
    /// Reads settings of given type and sets internal status to Lockes.
    /// </summary>
    /// <param name="settingsContextKey">Key of the settings context in which the settings should be stored.</param>
    /// <param name="settingsKey">The id which should be used to read settings from the datastore</param>
    /// <param name="settingsType">The type of the settings which should be returned.</param>
    /// <param name="autoSave">Incidate if the settings should be saved automatically.</param>
    /// <param name="notPresentBehavior">Behavior if settings with settingsKey and type <paramref name="settingsType"/> could not be found in persistance layer.</param>
    /// <param name="walkFallbackChain">Indicates whether the fallback chain should be evaluated.</param>
    /// <returns>Returns settings of type <paramref name="settingsType"/> or the behaviour is defined in notPresentBehavior.</returns>
    ISettings ReadSettings(string settingsContextKey, string settingsKey, Type settingsType, bool autoSave, NotPresentBehavior notPresentBehavior, bool walkFallbackChain);

    /// <summary>
    /// Writes all currently handled settings to persistence.
    /// </summary>
    /// <remarks>
    /// This method checks the dirty flag of all settings and writes only wich are marked as dirty.
    /// </remarks>
    void WriteAllSettings();

    /// <summary>
    /// Writes the given settings to persistence in the active settings context.
    /// </summary>
    /// <remarks>
    /// This method checks the dirty flag of the settings and writes only it if the settings is marked as dirty.
    /// </remarks>
    void WriteSettings(ISettings settingsToWrite, string settingsKey);

    /// <summary>
    /// Writes the given settings to persistence.
    /// </summary>
    /// <remarks>
    /// This method checks the dirty flag of the settings and writes only it if the settings is marked as dirty.
    /// </remarks>
    void WriteSettings(string settingsContextKey, ISettings settingsToWrite, string settingsKey);

    /// <summary>
    /// Add an existent settingscontext in SettingsManager.
    /// </summary>
    void AddSettingsContext(ISettingsContext settingsContext);

    /// <summary>
    /// Add a new settingscontext in SettingsManager.
    /// </summary>
    ISettingsContext AddNewSettingsContext(string key, string name, string description, string fallbackSettingsContextKey, IDictionary<string, string> customParameters);

    /// <summary>
    /// Returns null when the type built for the registered type key is not an ISettingsContext.
    /// </summary>
    [CanBeNull]
    ISettingsContext AddNewSettingsContext(string key, string typeKeyRef, string name, string description, string fallbackSettingsContextKey, IDictionary<string, string> customParameters);

    /// <summary>
    /// Add a new settingscontext in SettingsManager.
    /// </summary>
    ISettingsContext AddNewSettingsContext(string key, Type type, string name, string description, string fallbackSettingsContextKey, IDictionary<string, string> customParameters);

    /// <summary>
    /// Removes a settingscontext of the SettingsManager.
    /// </summary>
    void RemoveSettingsContext(string key);

    /// <summary>
    /// Remove loaded settings from Settings Manager.
    /// </summary>
    /// <remarks>
    /// This method removed the settings from SettingsManager only it doesn't remove the settings from storage.
    /// </remarks>
    void RemoveSettings(string settingsContextKey, string settingsKey, Type settingsType);

    /// <summary>
    /// Finds the settings key by matching the instance itself; instances not in the cache are
    /// ignored silently. Removes from the cache only, never from storage.
    /// </summary>
    void RemoveSettings(string settingsContextKey, ISettings settingsToRemove);
    
    /// <summary>
    /// Remove loaded settings from Settings Manager and optional from storage.
    /// </summary>
    void RemoveSettings(string settingsContextKey, string settingsKey, Type settingsType, bool removeFromStorage);

    /// <summary>
    /// Gets an existing settings context.
    /// </summary>
    /// <param name="key">The key of the settings context</param>
    /// <returns>Returns the settings context</returns>
    [NotNull]
    ISettingsContext GetSettingsContext(string key); 

    /// <summary>
    /// Gets or sets the key of the active settings context.
    /// </summary>
    /// <exception cref="ArgumentNullException">if <paramref name="value"/> is <see langword="null"></see>.</exception>
    /// <exception cref="KeyNotFoundException">if <paramref name="value"/> key does not exist in settings contexts.</exception>
    string ActiveSettingsContextKey { get; set; }

    /// <summary>
    /// EventProvider
    /// </summary>
    [EventPublication("topic://ISettingsManager/ActiveSettingsContextChanging")]
    event EventHandler<ActiveSettingsContextChangingEventArgs> ActiveSettingsContextChanging;

    /// <summary>
    /// EventProvider
    /// </summary>
    [EventPublication("topic://ISettingsManager/ActiveSettingsContextChanged")]
    event EventHandler<ActiveSettingsContextChangedEventArgs> ActiveSettingsContextChanged;

    /// <summary>
    /// Event provider.
    /// </summary>
    [EventPublication("topic://ISettingsManager/ActiveSettingsContextChangeCanceled")]
    event EventHandler ActiveSettingsContextChangeCanceled;

    /// <summary>
    /// Event provider.
    /// </summary>
    [EventPublication("topic://ISettingsManager/SettingsContextAdded")]
    event EventHandler<SettingsContextAddedEventArgs> SettingsContextAdded;

    /// <summary>
    /// Event provider.
    /// </summary>
    [EventPublication("topic://ISettingsManager/SettingsContextRemoved")]
    event EventHandler<SettingsContextRemovedEventArgs> SettingsContextRemoved;

    /// <summary>
    /// Event provider.
    /// </summary>
    [EventPublication("topic://ISettingsManager/NewFallbackSettingsFound")]
    event EventHandler<NewFallbackSettingsFoundEventArgs> NewFallbackSettingsFound;

    /// <summary>
    /// Raised by RemoveAllSettings, whether or not storage was cleared.
    /// </summary>
    [EventPublication("topic://ISettingsManager/AllSettingsRemovedInSettingsContext")]
    event EventHandler<AllSettingsRemovedInSettingsContextEventArgs> AllSettingsRemovedInSettingsContext;

    /// <summary>
    /// Rereads every cached setting of the context from storage and discards changes that have not
    /// been saved.
    /// </summary>
    void ResetSettings(string settingsContextKey);

    /// <summary>
    /// Removes all settings from the identified settings context.
    /// </summary>
    /// <param name="settingsContextKey">The key to identify the settings context.</param>
    /// <param name="removeFromStorage">True whether to remove settings from persistence storage.</param>
    void RemoveAllSettings(string settingsContextKey, bool removeFromStorage);
  }
}
