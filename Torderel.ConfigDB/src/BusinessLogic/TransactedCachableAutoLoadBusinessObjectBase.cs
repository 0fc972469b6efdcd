using System;
using System.Diagnostics.CodeAnalysis;

using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Registry;
using Torderel.ConfigDB.Transaction;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// Basisklasse für Klassen, die andere Klassen repräsentieren die von DAL-Schicht kommen. Bzw. Business logic,
    /// die mit der ConfigDB in Verbindung steht, gegebenfalls, weil die Business-Logic-Schicht von der DAL-Schicht
    /// abgeleitet ist.
    /// </summary>
    internal abstract class TransactedCachableAutoLoadBusinessObjectBase : ISupportAutoLoadDatatypes, IConfigCacheControl
    {
        protected HelperDatatypeCdbBinded m_oAutoLoadHelper;

        /// <summary>
        /// Was prefetched?
        /// </summary>
        private bool isPrefetched;

        /// <summary>
        /// Wurde das Object bereits in der TransactionsListe aufgenommen.
        /// </summary>
        public bool m_RegistratedInAbortListener;

        /// <summary>
        /// Globaler Zustand für das Prefetching aller Business-Objekte.
        /// </summary>
        private static TriState _privStaticUseGlobalBusinessObjectPrefetching;

        /// <summary>
        /// Default-Ctor.
        /// </summary>
        protected TransactedCachableAutoLoadBusinessObjectBase()
        {
            m_oAutoLoadHelper = new HelperDatatypeCdbBinded(this);
            // Takes the process-wide prefetching setting, which is read once from the internal
            // settings and then kept.
            UsePrefetchingForAllAutoLoadTypes = UseGlobalBusinessObjectPrefetching;
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="usePrefetching">Prefetching für alle AutoLoad-Typen verwenden.</param>
        protected TransactedCachableAutoLoadBusinessObjectBase(bool usePrefetching)
        {
            m_oAutoLoadHelper = new HelperDatatypeCdbBinded(this);
            UsePrefetchingForAllAutoLoadTypes = usePrefetching;
        }

        public bool UsePrefetchingForAllAutoLoadTypes { get; protected set; }

        internal void SetUsePrefetchingForAllAutoLoadTypesForTest(bool value)
        {
            UsePrefetchingForAllAutoLoadTypes = value;
        }

        /// <summary>
        /// Registers at most once per cache lifetime; ClearCache resets the flag so the next read
        /// registers again.
        /// </summary>
        protected void TriggerMembersDataRead()
        {
            if(!m_RegistratedInAbortListener)
            {
                // Stays false when no write transaction is active, so a later call tries the
                // registration again.
                m_RegistratedInAbortListener = TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().RegisterAbortListenerIfWriteTransactionActive(this);
            }
        }

        /// <summary>
        /// Prefetched all Members of the Business Object.
        /// </summary>
        public void PrefetchMembers()
        {
            // Without prefetching nothing is loaded here and the members load on their own when
            // accessed.
            if(UsePrefetchingForAllAutoLoadTypes)
            {
                PrefetchAutoloadAndInheritedMembers();
            }
        }

        internal static void SetPrivStaticUseGlobalBusinessObjectPrefetchingForTest(TriState triState)
        {
            _privStaticUseGlobalBusinessObjectPrefetching = triState;
        }

        /// <summary>
        /// Behandlung des globalen True/False.
        /// true macht alle Autoloads zu PrefetchAutoLoads
        /// false macht alle PrefetchAutoLoads zu Autoloads
        /// </summary>
        private static bool UseGlobalBusinessObjectPrefetching
        {
            get
            {
                // Den globalen Wert auslesen falls noch nicht geschehen
                if(TriState.TsUndefined == _privStaticUseGlobalBusinessObjectPrefetching)
                {
                    if(InternalSettingsTyped.GetTypedInternalSettings().BoUseGlobalAttributePrefetching)
                    {
                        _privStaticUseGlobalBusinessObjectPrefetching = TriState.TsTrue;
                    }
                    else
                    {
                        _privStaticUseGlobalBusinessObjectPrefetching = TriState.TsFalse;
                    }
                }

                // Den statischen Wert auswerten
                return TriState.TsTrue == _privStaticUseGlobalBusinessObjectPrefetching;
            }
        }

        /// <summary>
        /// Wahrhaftiger drei Zustand angelehnt an Visual Basic
        /// </summary>
        internal enum TriState
        {
            /// <summary>
            /// Ist Undefiniert. Muss mit dem Wert aus der Registry initialisiert werden.
            /// </summary>
            TsUndefined = 0,

            /// <summary>
            /// Ja, wahr, true, an
            /// </summary>
            TsTrue = 1,

            /// <summary>
            /// Nein, falsch, false, aus
            /// </summary>
            TsFalse = 2
        }

        /// <summary>
        /// Wird aufgerufen um Values die im FRAMEWORK nicht automatisch geladen werden zu laden
        /// </summary>
        protected abstract void OnPrefetchNonAutoLoadMembers();

        /// <summary>
        /// Wird aufgerufen um Values die im FRAMEWORK nicht automatisch geleert werden zu leeren
        /// </summary>
        protected abstract void OnClearNonAutoLoadMembers();

        /// <summary>
        /// PreSave wird vor allen Autoload-Speicheraktionen aufgerufen, somit kann der aktuelle Wert noch manipuliert
        /// werden, bevor er irgendwohin gespeichert wird.
        /// </summary>
        /// <param name="autoLoadParam">Der autoLoadParam.</param>
        /// <param name="propertyParam">Der propertyParam.</param>
        /// <param name="valueToSave">Der ValueToSave.</param>
        public virtual void PreSave(object autoLoadParam, object propertyParam, ref string valueToSave)
        {
        }

        /// <summary>
        /// Interface-Methode von <see cref="ISupportAutoLoadDatatypes"/>. Registriert AutoLoadTypes bei m_oAutoLoadHelper
        /// </summary>
        /// <param name="autoLoadProperty2Register">Eigenschaft des BO-Objektes die AutoLoad ist.</param>
        public void OnRegisterAutoLoadDataType(DatatypeBaseCdbBinded autoLoadProperty2Register)
        {
            m_oAutoLoadHelper.RegisterAutoLoadMember(autoLoadProperty2Register);
        }

        /// <summary>
        /// Wird von den AutoLoadTypes der Klasse vor einer Änderung in der ConfigDB aufgerufen. Das Objekt wird in
        /// die Transactionsliste eingetragen, damit der Cache gelöscht werden kann, falls das Objekt durch eine
        /// Transaktion geändert wird.
        /// </summary>
        /// <param name="autoLoadPropertyChanged">
        /// </param>
        public void OnAutoLoadMemberPreCdbChanged(DatatypeBaseCdbBinded autoLoadPropertyChanged)
        {
            if(!m_RegistratedInAbortListener)
            {
                m_RegistratedInAbortListener = TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().RegisterAbortListenerIfWriteTransactionActive(this);
            }
        }

        /// <summary>
        /// Clears the cache.
        /// </summary>
        public void ClearCache()
        {
            using(ConfigLog.StartMethodTracing(this))
            {
                // dafür sorgen, dass bei Read-Zugriff wieder neu gepreloaded wird.
                isPrefetched = false;

                // Prozess wieder in die Transaktionsfähigkeit bzgl. Cacheverwaltung aufnehmen
                m_RegistratedInAbortListener = false;

                // Supported AutoLoad
                m_oAutoLoadHelper.ClearAllRegisteredAutoLoadTypes();

                // non AutoLoad-Members
                OnClearNonAutoLoadMembers();
            }
        }

        /// <summary>
        /// Diese Methode prefetched die Members/Attributes wenn sie nicht prefetched sind und sorgt dafür das der
        /// Prozess bezüglich Cache transaktionsfähig ist.
        /// </summary>
        private void PrefetchAutoloadAndInheritedMembers()
        {
            using(ConfigLog.StartMethodTracing(this))
            {
                // Checked without the lock first to skip the lock on the usual cached path; a
                // second thread waiting on the lock still runs the prefetch again after the first
                // one finishes.
                if(isPrefetched)
                {
                    return;
                }

                ConfigLog.Tracer.Write(ConfigTraceLevel.VerboseDebugStep, ConfigLog.DefaultTraceCategory, "Prefetching");

                // unterbindet, das das prefetched gleichzeitig von 2 Threads rein gebracht wird, was Exsessive gigantische Laufzeit zur folge hat.
                lock(this)
                {
                    try
                    {
                        // Prefetch flag anpassen
                        isPrefetched = true;

                        // Supported AutoLoad
                        m_oAutoLoadHelper.PrefetchAllRegisteredAutoLoadTypes();

                        // non AutoLoad-Members
                        OnPrefetchNonAutoLoadMembers();
                    }
                    catch
                    {
                        // WICHTIG das wir hier nix machen!
                    }
                }

                // Prozess wieder in die Transaktionsfähigkeit bzgl. Cacheverwaltung aufnehmen
                if(!m_RegistratedInAbortListener)
                {
                    m_RegistratedInAbortListener = TransactionManagerOverall.TheOverallTransactionManager.GetManagerForCurrentThread().RegisterAbortListenerIfWriteTransactionActive(this);
                }
            }
        }

        /// <summary>
        /// Liefert den Base-Key für ein PropertyDatatype oder wirft eine Exception.
        /// </summary>
        /// <param name="autoLoadProperty">
        /// PropertyDatatype.
        /// </param>
        /// <param name="userDefinedParam">
        /// Parameter, der von der Implementierung für die Berechnung des BaseKey verwendet werden kann.
        /// </param>
        /// <param name="bExceptionAsError">
        /// </param>
        /// <param name="outConfigError">
        /// </param>
        /// <returns>
        /// </returns>
        public abstract IConfigKey GetBaseKey(DatatypeBaseCdbBinded autoLoadProperty, object userDefinedParam, bool bExceptionAsError, out IConfigDBError outConfigError);
    }
}
