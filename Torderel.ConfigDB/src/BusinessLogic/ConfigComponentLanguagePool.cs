#region Declaration
using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Principal;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.BusinessLogic;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Transaction;
using System.Globalization;

namespace Torderel.ConfigDB.BusinessLogic
{
	/// <summary>
	/// Implements IConfigComponentLanguagePool
	/// </summary>
	internal class ConfigComponentLanguagePool : TransactedCachableAutoLoadBusinessObjectBase, IConfigComponentLanguagePool
	{
		internal static class CoCoLaConsts
		{
			public const string
				DisplayLanguageKeyPath = @"ConfigDB\LanguageSettings\Display";
		}

		//Attributes
		//----------------------------------------------------------------------
		private readonly ConfigComponent m_compContext;
		private readonly List<ConfigComponent> m_poolCoreComponentsCompatible;


		//AutoLoadable attributes
		//----------------------------------------------------------------------
		private readonly DatatypeLanguageIdFiveLetterAutoLoad
			autoWorkstationLanguageId;

		private readonly DatatypeLanguageIdFiveLetterAutoLoad
			autoUserLanguageId;

		private readonly IConfigDBError m_ConstructorError;


		//Construction/Destruction
		//----------------------------------------------------------------------
		public ConfigComponentLanguagePool(ConfigComponent componentContext)
		{
   		    using (ConfigLog.StartMethodTracing(this, componentContext))
			{
                // Both auto-load fields use the same key path. They are told apart only by
                // reference in GetBaseKey, which sends the workstation field to the machine
                // section and the other one to the current-user section.
                this.autoWorkstationLanguageId =
				   new DatatypeLanguageIdFiveLetterAutoLoad(this
				   , CoCoLaConsts.DisplayLanguageKeyPath, null, null);

			    this.autoUserLanguageId =
				   new DatatypeLanguageIdFiveLetterAutoLoad(this
				   , CoCoLaConsts.DisplayLanguageKeyPath, null, null);

				if (!componentContext.IsLanguageCacheRelevantComponent())
				{
					CdbErrorLanguage.CdbErrorLanguageSettingNotAvailable cdbErrorLanguageSettingNotAvailable = new CdbErrorLanguage.CdbErrorLanguageSettingNotAvailable(this);
					cdbErrorLanguageSettingNotAvailable.AddAdditionalInfo("Detail", "Die CallerComponente hat keine gültigen Spracheinstellungen");
					cdbErrorLanguageSettingNotAvailable.AddAdditionalInfo("CallerComponent", componentContext.ToString());
					cdbErrorLanguageSettingNotAvailable.AddAdditionalInfo("CoreComponent", componentContext.LanguageCoreComponentId);
					this.m_ConstructorError = cdbErrorLanguageSettingNotAvailable;
				}

				// This must be set before GetCoreComponent runs, because that method reads
				// m_compContext.
				this.m_compContext = componentContext;
				ConfigComponent coreComponent = this.GetCoreComponent();
				if (coreComponent == null || !coreComponent.IsLanguageCacheRelevantComponent())
				{
					CdbErrorLanguage.CdbErrorLanguageSettingNotAvailable cdbErrorLanguageSettingNotAvailable = new CdbErrorLanguage.CdbErrorLanguageSettingNotAvailable(this);
					cdbErrorLanguageSettingNotAvailable.AddAdditionalInfo("Detail", "Die Caller-Kern-Komponente hat keine gültigen Spracheinstellungen");
					cdbErrorLanguageSettingNotAvailable.AddAdditionalInfo("CallerComponent", componentContext.ToString());
					cdbErrorLanguageSettingNotAvailable.AddAdditionalInfo("CoreComponent", componentContext.LanguageCoreComponentId);
					this.m_ConstructorError = cdbErrorLanguageSettingNotAvailable;
				}
				//Load all compatible components for the current coreLanguageComponentId
				//and the desired language resources version
				if (this.m_ConstructorError == null)
				{
					this.m_poolCoreComponentsCompatible = ConfigComponentLanguageCache.GetTheOneAndOnlyCache().
						GetComponentsByCoreComponentIdAndResourceVersion(this.m_compContext.LanguageCoreComponentId, this.m_compContext.LanguageResourceVersion);
				}
			}
		}

		private void CheckConstructorErrorAndThrow()
		{
			if(this.m_ConstructorError != null)
			{
				throw new ConfigException(this.m_ConstructorError);
            }
		}

		public string LanguageCoreComponentId
		{
			get
			{
				return this.m_compContext.LanguageCoreComponentId;
			}
		}

		/// <summary>
		/// Gets/Sets the user's language id.
		/// </summary>
		public int LanguageIdUser
		{
   		    get
   		    {
   		       using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this))
			   {
			       CheckConstructorErrorAndThrow();
				   // -1 means no user language is stored.
				   int iResult = -1;
				   this.autoUserLanguageId.CdbTryLoadIfNotCached();
				   if (!String.IsNullOrEmpty(this.autoUserLanguageId.ValueUnvalidated))
				   {
					   //convert FiveLetterId to int Id
					   DatatypeLanguageId langId = this.autoUserLanguageId.GetLanguageId();
					   iResult = langId.LanguageId;
				   }
                   ConfigLog.SetMethodReturnValue(trace, iResult);
				    return iResult;
               }
		    }
		    set
		    {
   		       using (ConfigLog.StartMethodTracing(this, value))
               {
                   CheckConstructorErrorAndThrow();
				   // This is registered before the write so that an aborted write transaction can
				   // notify this object.
				   TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().RegisterAbortListenerIfWriteTransactionActive(this);
				   // A value of -1 clears the stored setting by writing an empty string to the
				   // key. It does not save a language id. The getter reports an empty value as -1
				   // again, so -1 round-trips.
				   if (-1 == value)
				   {
					   this.autoUserLanguageId.CdbGetCompleteConfigKey(false).Value = "";
				   }
				   else
				   {
					   DatatypeLanguageId langId = new DatatypeLanguageId(value);
					   this.autoUserLanguageId.ValueValidated = langId.FiveLetterLangId;
					   this.autoUserLanguageId.CdbSave();
				   }
				   // Clearing the cached value makes the next get reload from the key. The -1
				   // branch writes to the key directly, so without this step the old cached value
				   // would keep being returned.
				   this.autoUserLanguageId.Clear();
			   }
		    }
		}

		/// <summary>
		/// Gets/Sets the workstation's language.
		/// </summary>
		public int LanguageIdWorkstation
		{
   		    get
   		    {
   		       using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this))
			   {
			       CheckConstructorErrorAndThrow();
				   // -1 means no workstation language is stored.
				   int iResult = -1;
				   this.autoWorkstationLanguageId.CdbTryLoadIfNotCached();
				   if (!String.IsNullOrEmpty(this.autoWorkstationLanguageId.ValueUnvalidated))
				   {
					   //convert FiveLetterId to int Id
					   DatatypeLanguageId langId = this.autoWorkstationLanguageId.GetLanguageId();
					   iResult = langId.LanguageId;
				   }
                   ConfigLog.SetMethodReturnValue(trace, iResult);
				   return iResult;
			   }
		    }
		    set
		    {
               using (ConfigLog.StartMethodTracing(this, value))
			   {
                   CheckConstructorErrorAndThrow();
				   TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().RegisterAbortListenerIfWriteTransactionActive(this);
				   if (-1 == value)
				   {
					   this.autoWorkstationLanguageId.CdbGetCompleteConfigKey(false).Value = "";
				   }
				   else
				   {
					   DatatypeLanguageId langId = new DatatypeLanguageId(value);
					   this.autoWorkstationLanguageId.ValueValidated = langId.FiveLetterLangId;
					   this.autoWorkstationLanguageId.CdbSave();
				   }
				   this.autoWorkstationLanguageId.Clear();
			   }
		    }
		}

		/// <summary>
		/// This is the only public member that reports a constructor failure without throwing.
		/// </summary>
		public bool IsAvailable()
		{
   		    using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this))
   		    {
				bool bResult = (this.m_ConstructorError == null);
                ConfigLog.SetMethodReturnValue(trace, bResult);
				return bResult;
   		    }
		}

		/// <summary>
		/// The fallback order is: user setting, then workstation setting, then the vendor default,
		/// then the operating-system language, then the caller's default. The first id found among
		/// the compatible languages wins. The caller's default is returned without any
		/// compatibility check. For example, if the user setting is -1 (unset), the compatible ids
		/// are {1031, 1033} and the workstation setting is 1033, the result is 1033.
		/// </summary>
		public int GetLanguageIdActive(int defaultLanguageId)
		{
   		    using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, defaultLanguageId))
   		    {
				CheckConstructorErrorAndThrow();
				int[] languageIdIs = this.GetLanguageIdsCompatible();

				ConfigLog.TraceMessage(trace, "Try lookup compatible language: LanguageIdUser");
				int languageId = this.LanguageIdUser;
				if (!LookupLanguageCompatiblility(languageIdIs, languageId))
				{
					languageId = this.LanguageIdWorkstation;
					ConfigLog.TraceMessage(trace, "Try lookup compatible language: LanguageIdWorkstation");
					if (!LookupLanguageCompatiblility(languageIdIs, languageId))
					{
						languageId = LanguageIdTorderel;
						ConfigLog.TraceMessage(trace, "Try lookup compatible language: LanguageIdTorderel");
						if (!LookupLanguageCompatiblility(languageIdIs, languageId))
						{
							languageId = LanguageIdWindows;
							ConfigLog.TraceMessage(trace, "Try lookup compatible language: LanguageIdWindows");
							if (!LookupLanguageCompatiblility(languageIdIs, languageId))
							{
								ConfigLog.TraceMessage(trace, "Falling back to default Language");
								languageId = defaultLanguageId;
							}
						}
					}
				}
                ConfigLog.SetMethodReturnValue(trace, languageId);
   		        return languageId;
   		    }
		}

		/// <summary>
		/// A ConfigDB instance is created through the factory on each read, so every fallback step
		/// that reaches this pays that cost again.
		/// </summary>
		private static int LanguageIdTorderel
		{
			get
			{
				return ConfigDBFactory.CreateConfigDBInstance().LanguageIdTorderel;
			}
		}

		private static int LanguageIdWindows
		{
			get
			{
				return ConfigDBFactory.CreateConfigDBInstance().LanguageIdWindows;
			}
		}

		/// <summary>
		/// Unlike GetLanguageIdActive, this skips the user and workstation settings. A desired id
		/// of -1 returns the fallback immediately, without checking whether the fallback is
		/// compatible.
		/// </summary>
		public int GetLanguageIdCompatible(int desiredLanguageId, int fallbackLanguageId)
		{
   		    using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, desiredLanguageId, fallbackLanguageId))
   		    {
				CheckConstructorErrorAndThrow();

				if(desiredLanguageId == -1)
				{
					return fallbackLanguageId;
				}

				int[] languageIdIs = this.GetLanguageIdsCompatible();

				int languageId = desiredLanguageId;
				if(!LookupLanguageCompatiblility(languageIdIs, languageId))
				{
					languageId = LanguageIdTorderel;
					if(!LookupLanguageCompatiblility(languageIdIs, languageId))
					{
						languageId = LanguageIdWindows;
						if(!LookupLanguageCompatiblility(languageIdIs, languageId))
						{
							languageId = fallbackLanguageId;
						}
					}
				}
                ConfigLog.SetMethodReturnValue(trace, languageId);
   		        return languageId;
   		    }
		}

		/// <summary>
		/// A linear scan. An empty array always yields false, so every step of the fallback chain
		/// falls through to the final default.
		/// </summary>
		private static bool LookupLanguageCompatiblility(int[] arrCompatibleIds, int desiredLanguage)
		{
			foreach(int compatIds in arrCompatibleIds)
				if(compatIds == desiredLanguage)
					return true;
			return false;
		}

		/// <summary>
		/// Ids are concatenated in pool order and not de-duplicated. A language offered by two
		/// components appears twice.
		/// </summary>
		public int[] GetLanguageIdsCompatible()
		{
   		    using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this))
   		    {
				CheckConstructorErrorAndThrow();

				List<int> languageIds = new List<int>();
				//Collect All Languages from all compatible component
				foreach(ConfigComponent comp in this.m_poolCoreComponentsCompatible)
				{
					int[] compLanguages = comp.GetLanguageIds();
					foreach(int languageId in compLanguages)
					{
						languageIds.Add(languageId);
					}
				}
				int[] arrResult = languageIds.ToArray();
                ConfigLog.SetMethodReturnValue(trace, arrResult);
				return arrResult;
			}
		}

		/// <summary>
		/// Returns the first component in pool order that offers the language, or null if none
		/// does.
		/// </summary>
		public IConfigComponent GetComponentCompatible(int languageId)
		{
   		    using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, languageId))
   		    {
				CheckConstructorErrorAndThrow();

				ConfigComponent retComp = null;
				foreach(ConfigComponent comp in this.m_poolCoreComponentsCompatible)
				{
					int[] compLanguages = comp.GetLanguageIds();
					foreach(int compLanguageId in compLanguages)
					{
						if(compLanguageId == languageId)
						{
							retComp = comp; break;
						}
					}
					if(retComp != null) break; //Stop search if component is found
				}
                ConfigLog.SetMethodReturnValue(trace, retComp);
                return retComp;//null if nothing found
			}
		}

		/// <summary>
		/// This reads all components for the core id from the cache, not the version-filtered pool
		/// built in the constructor. The result can therefore include components that
		/// GetComponentCompatible would never return.
		/// </summary>
		public IConfigComponent[] GetComponents()
		{
   		    using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this))
   		    {
				CheckConstructorErrorAndThrow();

				//Load all compatible components for the current coreLanguageComponentId
				List<ConfigComponent> poolCoreComponentsAll =
					ConfigComponentLanguageCache.GetTheOneAndOnlyCache().GetComponentsByCoreComponentId(
						this.m_compContext.LanguageCoreComponentId);

				List<IConfigComponent> languages = new List<IConfigComponent>();
				foreach(ConfigComponent configComponent in poolCoreComponentsAll)
				{
					languages.Add(configComponent);
				}
                var arrResult = languages.ToArray();
                ConfigLog.SetMethodReturnValue(trace, arrResult);

                return arrResult;
			}
		}


		#region TransactedCachableAutoLoadBusinessObjectBase overrides
		/// <summary>
		/// Prefetch not autoload members here
		/// </summary>
		protected override void OnPrefetchNonAutoLoadMembers()
		{
			//Not used
			return;
		}

		/// <summary>
		/// Clear/Dispose not autoload members here
		/// </summary>
		protected override void OnClearNonAutoLoadMembers()
		{
			//Not used
			return;
		}

		/// <summary>
		/// The id match ignores case. Otherwise the core component is looked up through the
		/// context. If the lookup result is not a ConfigComponent, the cast yields null.
		/// </summary>
		private ConfigComponent GetCoreComponent()
		{
			if(this.m_compContext.ComponentId.Equals(this.LanguageCoreComponentId
				, StringComparison.OrdinalIgnoreCase))
			{
				return this.m_compContext;
			}
			IConfigComponent component = this.m_compContext.Context.GetComponent(this.LanguageCoreComponentId);
			return component as ConfigComponent;
		}

		public override IConfigKey GetBaseKey(DatatypeBaseCdbBinded autoLoadProperty
			, object userDefinedParam, bool bExceptionAsError, out IConfigDBError outConfigError)
		{
			IConfigKey retKey;

			ConfigComponent coreComponent = this.GetCoreComponent();

			// A reference comparison, not an equality check, because both fields were built with
			// identical arguments. Any auto-load property other than the workstation one resolves
			// to the current-user section.
			if(System.Object.ReferenceEquals(autoLoadProperty, this.autoWorkstationLanguageId))
			{
				retKey = coreComponent.GetAppSectionMachine(ConfigKeySection.LanguageSettings);
			}
			else
			{
				retKey = coreComponent.GetAppSectionCurrentUser(ConfigKeySection.LanguageSettings);
			}
			outConfigError = null;
			return retKey;
		}

		#endregion TransactedCachableAutoLoadBusinessObjectBase overrides

		public override string ToString()
		{
			return String.Format(CultureInfo.InvariantCulture
				, "ConfigComponentLanguagePool (coreComponentId={0})"
				, this.m_compContext.LanguageCoreComponentId);
		}
	}
}
#endregion Implementation
