#define CODE_ANALYSIS

namespace Torderel.ConfigDB.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Holds replaceable service components: definitions pushed onto a stack are consulted newest
    /// first, and built-in lazy defaults are used only when no pushed definition supplies the
    /// requested type.
    /// </summary>
    internal sealed class BusinessLogicTypeCatalog
    {
        private static volatile BusinessLogicTypeCatalog instance;

        private static object syncRoot = new object();
        private Stack<IInjectedDefinitions> _injectedDefinitions;
        private Dictionary<Type, object> _buildInDefitions;

        public static BusinessLogicTypeCatalog Instance
        {
            get
            {
                // This lazy creation does not take syncRoot, so two threads arriving together can
                // each build a catalog and one of them is discarded.
                if (instance == null)
                {
                    return instance = new BusinessLogicTypeCatalog();
                }
                return instance;
            }
        }

        /// <summary>
        /// Adds the or initialize catalog.
        /// Thread safe
        /// </summary>
        /// <param name="injectedDefinitions">The dependencies.</param>
        public static void AddOrInitializeCatalog(IInjectedDefinitions injectedDefinitions)
        {
            lock (syncRoot)
            {
                if (instance == null)
                {
                    instance = new BusinessLogicTypeCatalog(injectedDefinitions);
                }
                else
                {
                    // The new catalog takes over the existing stack, so every earlier definition
                    // stays reachable beneath the newly pushed one.
                    instance = new BusinessLogicTypeCatalog(instance, injectedDefinitions);
                }
            }
        }

        public static void InitializeInstance()
        {
            lock (syncRoot)
            {
                // Replaces the catalog and drops every pushed definition; only the built-in
                // defaults remain.
                instance = new BusinessLogicTypeCatalog();
            }
        }

        public static void InitializeInstance(IInjectedDefinitions injectedDefinitions)
        {
            lock (syncRoot)
            {
                instance = new BusinessLogicTypeCatalog(injectedDefinitions);
            }
        }

        private BusinessLogicTypeCatalog()
        {
            _buildInDefitions = new Dictionary<Type, object>();
            _injectedDefinitions = new Stack<IInjectedDefinitions>();
            FillBuildInDefinitions();
        }

        private BusinessLogicTypeCatalog(IInjectedDefinitions injectedDefinitions) 
            : this()
        {
            _injectedDefinitions.Push(injectedDefinitions);
        }

        private BusinessLogicTypeCatalog(BusinessLogicTypeCatalog businessLogicTypeCatalog, IInjectedDefinitions injectedDefinitions)
            : this()
        {
            // The stack built by this() is replaced by the old catalog's stack, so the old and new
            // instances share one stack object.
            _injectedDefinitions = businessLogicTypeCatalog._injectedDefinitions;
            _injectedDefinitions.Push(injectedDefinitions);
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private void FillBuildInDefinitions()
        {
            // Each default is wrapped in Lazy so the component is created on first request and
            // then reused by this catalog instance.
            _buildInDefitions.Add(typeof(Seams.Interfaces.IDetachAndDeleteDbs),
                new Lazy<Seams.Interfaces.IDetachAndDeleteDbs>(() => { return new Seams.ConApiDetachAndDelete(); }));

            _buildInDefitions.Add(typeof(Seams.Interfaces.IRegisteredFileRecoveryReadWrite),
                new Lazy<Seams.Interfaces.IRegisteredFileRecoveryReadWrite>(() => { return new Seams.CdbInfoIniFileReadWrite(); }));

            _buildInDefitions.Add(typeof(Seams.Interfaces.IBusinessLogicFileIO),
                new Lazy<Seams.Interfaces.IBusinessLogicFileIO>(() => { return new Seams.BusinessLogicFileIo(); }));

            _buildInDefitions.Add(typeof(Seams.Interfaces.IGuidGenerate),
                new Lazy<Seams.Interfaces.IGuidGenerate>(() => { return new Seams.GuidGenerate(); }));

            _buildInDefitions.Add(typeof(Seams.Interfaces.IBusinessLogicDateTime),
                new Lazy<Seams.Interfaces.IBusinessLogicDateTime>(() => { return new Seams.BusinessLogicDateTime(); }));

            _buildInDefitions.Add(typeof(Seams.Interfaces.INetworkInformation),
                new Lazy<Seams.Interfaces.INetworkInformation>(() => { return new Seams.NetworkInformation(); }));

            _buildInDefitions.Add(typeof(Seams.Interfaces.IConfigKeyFactory),
                new Lazy<Seams.Interfaces.IConfigKeyFactory>(() => { return new Seams.ConfigKeyFactory(); }));

            _buildInDefitions.Add(typeof(IComProDataPathManagementBridge),
                new Lazy<IComProDataPathManagementBridge>(() => { return new DataPathManagementBridge(); }));
 
        }

        public T GetDefinition<T>()
        {
            T resultDefinition = default(T);
            if (_injectedDefinitions != null)
            {
                // Enumerating a Stack goes from the most recently pushed definition to the oldest,
                // so later injections override earlier ones.
                foreach (IInjectedDefinitions injectedDefinitions in _injectedDefinitions)
                {
                    resultDefinition = injectedDefinitions.GetDefinition<T>();
                    if (resultDefinition != null)
                    {
                        break;
                    }
                }
            }
            // For value types default(T) is never null, so the built-in table is reached only for
            // reference types without an injected result.
            if (resultDefinition == null)
            {
                // A type with no built-in entry throws KeyNotFoundException here.
                Lazy<T> buildInDefinition = (Lazy<T>)_buildInDefitions[typeof(T)];
                resultDefinition = buildInDefinition.Value;
            }
            return resultDefinition;
        }
    }
}
