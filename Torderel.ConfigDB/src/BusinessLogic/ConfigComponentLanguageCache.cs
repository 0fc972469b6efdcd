using System;
using System.Collections.Generic;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.BusinessLogic
{
  /// <summary>
  /// The Language Cache caches the answers to the question "I want to find out which new language dlls are available"
  /// The Language Cache is not supposed to expire manually ever. The only event that flushes the cache is a logout
  /// or an app quit.
  /// </summary>
  internal class ConfigComponentLanguageCache
  {
    /// <summary>
    /// Guards only the creation of the singleton. Reads of the dictionary afterward are not locked.
    /// </summary>
    private static readonly object TheStaticCacheLockObject = new object();

    #region static methods
    private static ConfigComponentLanguageCache TheStaticCache = null;

    /// <summary>
    /// Double-checked lazy creation of the single cache. The cache is built once and never
    /// refreshed during the process.
    /// </summary>
    public static ConfigComponentLanguageCache GetTheOneAndOnlyCache()
    {
      if( TheStaticCache == null )
      {
        lock( TheStaticCacheLockObject )
        {
          if( TheStaticCache == null )
          {
            TheStaticCache = new ConfigComponentLanguageCache();
          }
        }
      }

      return TheStaticCache;
    }
    #endregion

    private readonly DictIgnoreCaseGeneric<List<ConfigComponent>> LanguageCacheDictionary;

    /// <summary>
    /// Looks up by core id ignoring case. Behaviour for an unknown id depends on GetInstanceByName.
    /// </summary>
    public List<ConfigComponent> GetComponentsByCoreComponentId( string coreCompId )
    {
      return LanguageCacheDictionary.GetInstanceByName( coreCompId );
    }

    public List<ConfigComponent> GetComponentsByCoreComponentIdAndResourceVersion( string coreCompId, string resourceVersionWanted )
    {
      using( Logging.IConfigMethodTrace group = Logging.ConfigLog.StartMethodTracing( this, new object[] { coreCompId, resourceVersionWanted } ) )
      {
        List<ConfigComponent> resultList = new List<ConfigComponent>();

        List<ConfigComponent> resultCandidates = LanguageCacheDictionary.GetInstanceByName( coreCompId );

        foreach( ConfigComponent component in resultCandidates )
        {
          // Equals is called on the component's version, so a null LanguageResourceVersion on a
          // candidate throws.
          if( component.LanguageResourceVersion.Equals( resourceVersionWanted ) )
          {
            resultList.Add( component );
          }
        }
        Logging.ConfigLog.SetMethodReturnValue( group, resultList );
        return resultList;
      }
    }

    private ConfigComponentLanguageCache()
    {
      LanguageCacheDictionary = new DictIgnoreCaseGeneric<List<ConfigComponent>>();
      BuildCache();
    }

    // all component descriptions which are Language-Providers/LanguageCacheRelevant...
    // have to be cached, that other to not have to crawl the DB-tree.
    private void BuildCache()
    {
      try
      {
        IConfigDB configDB = ConfigDBFactory.CreateConfigDBInstance();
        IConfigComponent[] componentReadOnly = configDB.GetComponents();

        // copy necessary entities to the internal language cache list
        List<ConfigComponent> cacheAllComponentsList = new List<ConfigComponent>();
        foreach( IConfigComponent icomp in componentReadOnly )
        {
          // Assumes the factory returns only ConfigComponent instances. Any other implementation
          // throws InvalidCastException, which ends the build.
          ConfigComponent configComponent = (ConfigComponent)icomp;
          if( configComponent.IsLanguageCacheRelevantComponent() )
          {
            cacheAllComponentsList.Add( configComponent );
          }
        }

        // now index the internal language cache list entities, so that it is easier to get entities
        // which have the same coreId/language provider id
        foreach( ConfigComponent configComponentForCache in cacheAllComponentsList )
        {
          // Components are grouped under their upper-cased core id. Several components can share
          // one core id and end up in the same list.
          string coreComponentIdUppercase = configComponentForCache.LanguageCoreComponentId.ToUpperInvariant(); // is with triple slashes and upper cased
          List<ConfigComponent> subCacheList = LanguageCacheDictionary.TryGetInstanceByName( coreComponentIdUppercase, null );
          if( subCacheList == null )
          {
            subCacheList = new List<ConfigComponent>();
            LanguageCacheDictionary.AddInstance( coreComponentIdUppercase, subCacheList );
          }

          subCacheList.Add( configComponentForCache );
        }
      }
      catch
      {
        throw;
      }
    }
  }
}
