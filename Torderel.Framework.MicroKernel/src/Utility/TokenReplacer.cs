using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Torderel.Framework.Collections;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using NotPresentBehavior = Torderel.Framework.ConfigurationModel.NotPresentBehavior;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Utility
{
    /// <summary>
    /// TokenReplacer implements the service ITokenReplacer.
    /// </summary>
    [Service(typeof(ITokenReplacer))]
    internal sealed class TokenReplacer : ITokenReplacer, IDisposable
    {
        #region Constants

        /// <summary>
        /// Group names of the token regex, used to read the token key and its bracketed parameter
        /// from each match.
        /// </summary>
        private const string Parameter = "Parameter";
        private const string TokenName = "Name";

        #endregion

        #region Fields and constants

        private static ITokenReplacer bootStrapInstance;
        private ConcurrentDictionary<string, object> providersThatNeedPlugInManager = new ConcurrentDictionary<string, object>();
        private IConfigurationManager configurationManager;
        private bool disposed;
        private bool initialSetupLoaded;
        /// <summary>
        /// Matches one outermost brace token: a name starting with a letter, optional parenthesized
        /// parameters with balanced round and curly brackets, and nested brace groups. The Depth
        /// and CDepth balancing groups make unbalanced input fail to match, so nested tokens are
        /// found as one outer match and resolved from the outside in.
        /// </summary>
        private Regex tokenMatch = new Regex("(?<Token>{(?>(?<Name>[a-zA-Z][^{}\\(]*)(?<Parameter>\\((?>[^{()}]|[\\({](?<Depth>)|[\\)}](?<-Depth>))*(?(Depth)(?!))\\))*|{(?<CDepth>)|}(?<-CDepth>))*(?(CDepth)(?!))})", RegexOptions.Compiled);
        private ConcurrentDictionary<string, IDisposable> tokenProviderToDispose = new ConcurrentDictionary<string, IDisposable>();
        /// <summary>
        /// Keyed by token key across all providers; a later provider with the same token key
        /// overwrites the earlier entry.
        /// </summary>
        [CanBeNull]
        private ConcurrentDictionary<string, IToken> tokens = new ConcurrentDictionary<string, IToken>();
        private IPlugInManager plugInManager;
        private TokenReplacerSetup setup;
        private ITypeCatalog typeCatalog;
        private WorkItem workItem;

        #endregion

        #region Constructor and destructor

        /// <summary>
        /// Registers the built-in environment, trace and component context providers, so even the
        /// bootstrap instance without a work item can resolve their tokens.
        /// </summary>
        private TokenReplacer()
        {
            AddTokenProvider(typeof(EnvironmentTokenProvider).FullName, new EnvironmentTokenProvider());
            AddTokenProvider(typeof(TraceTokenProvider).FullName, new TraceTokenProvider(this));
            AddTokenProvider(typeof(ComponentContextTokenProvider).FullName, new ComponentContextTokenProvider());
        }

        [InjectionConstructor]
        public TokenReplacer([ServiceDependency][NotNull] WorkItem workItem)
            : this()
        {
            Guard.ArgumentNotNull(workItem, nameof(workItem));

            this.workItem = workItem;
            // Subscribed first so that services registered later still reach this instance; the
            // subscription is dropped again below when all three are already present.
            this.workItem.Services.Added += OnServicesAdded;

            this.typeCatalog = workItem.Services.Get<ITypeCatalog>(false);
            this.plugInManager = workItem.Services.Get<IPlugInManager>(false);
            this.configurationManager = workItem.Services.Get<IConfigurationManager>(false);

            // if all services are available we don't have to wait for them in the future
            if (this.typeCatalog != null && this.configurationManager != null && this.plugInManager != null)
            {
                workItem.Services.Added -= OnServicesAdded;
            }
        }

        #endregion

        #region Properties

        [ConfigurationDependency(NotPresentBehavior = NotPresentBehavior.SetNull)]
        public TokenReplacerSetup Setup
        {
            get
            {
                return this.setup;
            }

            // A null value is ignored so a missing configuration section never clears a setup that
            // was already loaded. Without a type catalog the setup is only stored and loaded once
            // the catalog service arrives.
            set
            {
                if (value != null)
                {
                    this.setup = value;
                    if (this.typeCatalog != null)
                    {
                        LoadSetup(this.setup);
                    }
                }
            }
        }

        [ServiceDependency(Required = false)]
        public ITypeCatalog TypeCatalog { set { this.typeCatalog = value; } }

        #endregion

        #region Methods

        /// <summary>
        /// Each configuration context that carries a setup section adds its providers; providers
        /// already registered are skipped inside LoadSetup.
        /// </summary>
        [OnSectionAddedFilteredByType(typeof(TokenReplacerSetup))]
        public void OnConfigurationContextAdded(object sender, SectionAddedEventArgs eventArgs)
        {
            TokenReplacerSetup sectionValue;
            IConfigurationManager manager = sender as IConfigurationManager;
            if (manager != null)
            {
                if (manager.TryRead(out sectionValue, eventArgs.ConfigurationContext))
                {
                    LoadSetup(sectionValue);
                }
            }
        }

        /// <summary>
        /// Lazily created without a work item, so only the built-in providers are available. The
        /// check is not locked, so concurrent first calls may each build an instance and the last
        /// write wins.
        /// </summary>
        [NotNull]
        internal static ITokenReplacer BootStrapTokenReplacer
        {
            get
            {
                ITokenReplacer instance = bootStrapInstance;
                if (instance == null)
                {
                    bootStrapInstance = instance = new TokenReplacer();
                }

                return instance;
            }
        }




        #endregion
        #region ITokenReplacer Members

        /// <summary>
        /// Derived from the token map: each provider appears once under its own key, even when it
        /// supplies several tokens.
        /// </summary>
        public ReadOnlyDictionary<string, ITokenProvider> TokenProviders
        {
            get
            {
                ThrowIfDisposed();

                Dictionary<string, ITokenProvider> tmpTokenProviders = new Dictionary<string, ITokenProvider>();
                foreach (IToken token in tokens.Values.Where(token => !tmpTokenProviders.ContainsKey(token.TokenProvider.Key)))
                {
                    tmpTokenProviders.Add(token.TokenProvider.Key, token.TokenProvider);
                }

                return new ReadOnlyDictionary<string, ITokenProvider>(tmpTokenProviders);
            }
        }

        [Obsolete]
        public ReadOnlyDictionary<string, IToken> Tokens
        {
            get
            {
                ThrowIfDisposed();
                return new ReadOnlyDictionary<string, IToken>(tokens.ToDictionary(kvp => kvp.Key, kvp => kvp.Value));
            }
        }

        public ITokenProvider AddNewTokenProvider(string key, Type providerType)
        {
            ThrowIfDisposed();
            ThrowIfWorkItemIsNull();

            Guard.ArgumentNotNullOrEmptyString(key, nameof(key));
            Guard.ArgumentNotNull(providerType, nameof(providerType));

            // An interface is mapped to its registered implementation type through the type
            // catalog before the assignability check.
            if (providerType.IsInterface)
            {
                ThrowIfTypeCatalogIsNull();
                providerType = typeCatalog.GetRegisteredType(providerType);
            }

            Guard.TypeIsAssignableFromType(typeof(ITokenProvider), providerType, nameof(providerType));

            // The provider is built through the work item's object builder so its dependencies are
            // injected; the event registrations made by the collection are removed right after so
            // the temporary collection holds no subscriptions.
            ManagedObjectCollection<object> itemCollection = new ManagedObjectCollection<object>(workItem.Items);
            ITokenProvider tokenProvider = (ITokenProvider)itemCollection.AddNew(providerType, key);

            itemCollection.RemoveEventRegistrations();

            // Providers built here are owned by this instance and disposed with it or on removal.
            AddTokenProvider(tokenProvider, buildByTokenReplacer: true);

            return tokenProvider;
        }

        public ITokenProvider AddNewTokenProvider(string key, string typeKeyRef)
        {
            ThrowIfDisposed();
            ThrowIfWorkItemIsNull();
            ThrowIfTypeCatalogIsNull();

            Guard.ArgumentNotNullOrEmptyString(key, nameof(key));
            Guard.ArgumentNotNull(typeKeyRef, nameof(typeKeyRef));

            Type providerType = typeCatalog.GetRegisteredType(typeKeyRef);
            if (providerType == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
                                                          "No type with key '{0}' registered.",
                                                          typeKeyRef));
            }

            return AddNewTokenProvider(key, providerType);
        }

        public void AddTokenProvider(string key, ITokenProvider tokenProvider)
        {
            ThrowIfDisposed();

            Guard.ArgumentNotNullOrEmptyString(key, nameof(key));
            Guard.ArgumentNotNull(tokenProvider, nameof(tokenProvider));

            // Providers passed in from outside are never disposed by this instance. The key
            // argument is only checked; the provider's own Key is what is stored.
            AddTokenProvider(tokenProvider, false);
        }

        public void ClearCache()
        {

        }

        public bool ContainsToken(string valueToCheck)
        {
            ThrowIfDisposed();
            return tokenMatch.IsMatch(valueToCheck);
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            // The services collection of a terminated work item is not touched when unsubscribing.
            if (workItem != null && workItem.Status != WorkItemStatus.Terminated && workItem.Services != null)
            {
                workItem.Services.Added -= OnServicesAdded;
            }

            providersThatNeedPlugInManager.Clear();
            providersThatNeedPlugInManager = null;

            // Only providers created by this instance are disposed here.
            foreach (var disposable in tokenProviderToDispose.Values)
            {
                disposable.Dispose();
            }
            tokenProviderToDispose.Clear();

            tokens.Clear();

            workItem = null;
            setup = null;
            tokens = null;
            tokenProviderToDispose = null;
            configurationManager = null;
            plugInManager = null;
            typeCatalog = null;
            tokenMatch = null;
            disposed = true;

            GC.SuppressFinalize(this);
        }

        public void RemoveTokenProvider(string key)
        {
            ThrowIfDisposed();
            // Removes every token supplied by the provider with this key; tokens of the same key
            // that another provider overwrote stay in place.
            foreach (KeyValuePair<string, IToken> item in tokens.Where(item => item.Value.TokenProvider.Key == key))
            {
                IToken token;
                this.tokens.TryRemove(item.Key, out token);
            }

            IDisposable disposable;
            if (tokenProviderToDispose.TryRemove(key, out disposable))
            {
                disposable.Dispose();
            }
        }

        public string ReplaceTokens(string tokensToReplace, object tokenProviderContext)
        {
            ThrowIfDisposed();

            string resolvedString = ReplaceTokens(tokensToReplace, tokenProviderContext, true);

            // Any remaining match after resolution means some token had no provider or no fitting
            // context, which is an error for this overload.
            if (!string.IsNullOrEmpty(resolvedString) && tokenMatch.IsMatch(resolvedString))
            {
                var exception = new TokenReplacerException("Not all tokens of \"" + resolvedString + "\" could be resolved.");

                exception.Data["Original String"] = tokensToReplace;

                if (this.tokens == null || this.tokens.IsEmpty)
                {
                    exception.Data["Available Token Providers"] = "none";
                }
                else
                {
                    // Sorted token keys, one per line with a bullet, to help find the missing
                    // provider in the error details.
                    exception.Data["Available Token Providers"] = "\r\n\t* " + string.Join("\r\n\t* ", this.tokens.Keys.OrderBy(k => k));
                }

                var contextOfConfigurationPlugin = tokenProviderContext as ConfigurationContext;
                if (contextOfConfigurationPlugin != null)
                {
                    exception.Data["Plugin Package"] = contextOfConfigurationPlugin.Key;
                    exception.Data["Context Location"] = contextOfConfigurationPlugin.Location;
                    var configProfile = contextOfConfigurationPlugin.ConfigurationProfile as ConfigurationModel.XmlConfigProfile;
                    if (configProfile != null)
                    {
                        exception.Data["Config File"] = configProfile.FileName;
                    }
                }

                throw exception;
            }

            return resolvedString;
        }

        public string ReplaceTokens(string tokensToReplace, object tokenProviderContext, ITokenProvider provider)
        {
            ThrowIfDisposed();

            Guard.ArgumentNotNull(provider, nameof(provider));

            // A context the provider cannot handle is rejected up front rather than leaving every
            // token unresolved.
            if (!provider.CheckContextType(tokenProviderContext))
            {
                throw new TokenReplacerException(string.Format(CultureInfo.InvariantCulture,
                                                  "The given tokenProviderContext is of type \"{0}\", the given provider expects a \"{1}\" as its token provider context.",
                                                  tokenProviderContext == null ? "null" : tokenProviderContext.GetType().FullName,
                                                  provider.ContextType == null ? "null" : provider.ContextType.FullName));
            }

            string resolvedString = ReplaceTokens(tokensToReplace, tokenProviderContext, provider, true);

            if (!string.IsNullOrEmpty(resolvedString) && tokenMatch.IsMatch(resolvedString))
            {
                throw new TokenReplacerException(string.Format(CultureInfo.InvariantCulture, "Not all tokens of \"{0}\" could be resolved.", resolvedString));
            }

            return resolvedString;
        }

        public bool TryReplaceTokens(string tokensToReplace, object tokenProviderContext, out string resolvedString)
        {
            ThrowIfDisposed();

            // default value, set before using it to allow an early return
            resolvedString = tokensToReplace;

            // A null or empty input counts as fully resolved and is returned unchanged.
            if (string.IsNullOrEmpty(tokensToReplace))
            {
                return true;
            }

            // Resolver exceptions are swallowed and yield an empty string, except those that
            // recommend a restart, see ResolveToken.
            resolvedString = ReplaceTokens(tokensToReplace, tokenProviderContext, throwOnResolverError: false);

            return !tokenMatch.IsMatch(resolvedString);
        }

        public bool TryReplaceTokens(string tokensToReplace, object tokenProviderContext, ITokenProvider provider, out string resolvedString)
        {
            ThrowIfDisposed();

            // default value, set before using it to allow an early return
            resolvedString = tokensToReplace;

            if (string.IsNullOrEmpty(tokensToReplace))
            {
                return true;
            }

            Guard.ArgumentNotNull(provider, nameof(provider));
            // A wrong context type yields false with the input unchanged instead of an exception.
            if (!provider.CheckContextType(tokenProviderContext))
            {
                return false;
            }

            resolvedString = ReplaceTokens(tokensToReplace, tokenProviderContext, provider, throwOnResolverError: false);

            return !tokenMatch.IsMatch(resolvedString);
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Ownership: only providers built by this instance are remembered for disposal, keyed by
        /// the provider's Key; TryAdd keeps the first one on a duplicate key.
        /// </summary>
        private void AddTokenProvider([NotNull] ITokenProvider tokenProvider, bool buildByTokenReplacer)
        {
            if (buildByTokenReplacer)
            {
                IDisposable disposable = tokenProvider as IDisposable;
                if (disposable != null)
                {
                    this.tokenProviderToDispose.TryAdd(tokenProvider.Key, disposable);
                }
            }

            foreach (IToken providedToken in tokenProvider.Tokens.Values)
            {
                IToken token = providedToken;
                this.tokens.AddOrUpdate(providedToken.Key, providedToken, (tokenKey, currentToken) => token);
            }
        }

        private void LoadSetup([NotNull] TokenReplacerSetup contextSetup)
        {
            // For all token providers not already registered
            foreach (var tokenProviderTypeKeyRef in contextSetup.TokenProviders.Where(tokenProviderTypeKeyRef => !TokenProviders.ContainsKey(tokenProviderTypeKeyRef)))
            {
                // Try to find the type in the registered types
                Type type = typeCatalog.GetRegisteredType(tokenProviderTypeKeyRef);
                if (type != null)
                {
                    // Instantiate the provider and register it
                    AddNewTokenProvider(tokenProviderTypeKeyRef, type);
                }
                else
                {
                    // If the plugin manager is not yet available ...
                    if (this.plugInManager == null)
                    {
                        // and the provider key is not yet known to this instance.
                        if (!this.providersThatNeedPlugInManager.ContainsKey(tokenProviderTypeKeyRef))
                        {
                            // Remember it, so we can check for plugins when the plugin manager instance becomes available.
                            this.providersThatNeedPlugInManager.TryAdd(tokenProviderTypeKeyRef, null);
                        }
                    }
                }
            }
        }

        private void OnServicesAdded(object sender, DataEventArgs<object> e)
        {
            // Once all three services are known no further notifications are needed.
            if (this.typeCatalog != null && this.configurationManager != null && this.plugInManager != null)
            {
                workItem.Services.Added -= OnServicesAdded;
                return;
            }

            ITypeCatalog typeCatalogService = e.Data as ITypeCatalog;
            if (typeCatalogService != null)
            {
                this.typeCatalog = typeCatalogService;
                // The setup is loaded only once from this path; later setups arrive through the
                // Setup property or the section-added handler.
                if (!this.initialSetupLoaded && this.setup != null)
                {
                    LoadSetup(this.setup);
                }

                return;
            }

            IPlugInManager plugInManagerService = e.Data as IPlugInManager;
            if (plugInManagerService != null)
            {
                this.plugInManager = plugInManagerService;

                // Find providers that might be plugins.
                foreach (string typeKeyRef in this.providersThatNeedPlugInManager.Keys.Where(typeKeyRef => !TokenProviders.ContainsKey(typeKeyRef)))
                {
                    // Resolved by type key through the catalog; skipped if the plug-in did not
                    // register the type.
                    Type type = this.typeCatalog != null ? this.typeCatalog.GetRegisteredType(typeKeyRef) : null;
                    if (type != null)
                    {
                        AddNewTokenProvider(typeKeyRef, type);
                    }
                }

                return;
            }

            IConfigurationManager configurationManagerService = e.Data as IConfigurationManager;
            if (configurationManagerService != null)
            {
                this.configurationManager = configurationManagerService;

                TokenReplacerSetup readSetup;
                if (this.configurationManager.TryRead(out readSetup))
                {
                    this.setup = readSetup;

                    if (this.typeCatalog != null)
                    {
                        LoadSetup(this.setup);

                        // Only marked as loaded when the catalog existed, so a later catalog
                        // arrival still loads this setup.
                        this.initialSetupLoaded = true;
                    }
                }
            }
        }

        [ContractAnnotation("valueWithTokens:null=>null;valueWithTokens:notnull=>notnull")]
        private string ReplaceTokens([CanBeNull] string valueWithTokens, [CanBeNull] object tokenProviderContext, [NotNull] ITokenProvider provider, bool throwOnResolverError)
        {
            if (string.IsNullOrEmpty(valueWithTokens))
            {
                return valueWithTokens;
            }
            // Tokens of other providers are left as they stand in the output.
            return this.tokenMatch.Replace(valueWithTokens, match =>
                {
                    IToken token;
                    if (provider.Tokens.TryGetValue(match.Groups[TokenName].Value, out token))
                    {
                        string parameter = string.Empty;
                        if (!string.IsNullOrEmpty(match.Groups[Parameter].Value))
                        {
                            // The parameter is resolved first, without its outer parentheses, so a
                            // parameter such as "({Inner})" is passed to the resolver as the value
                            // of Inner. An unresolved parameter is passed with its tokens still in
                            // it.
                            TryReplaceTokens(match.Groups[Parameter].Value.Substring(1, match.Groups[Parameter].Value.Length - 2), tokenProviderContext, provider, out parameter);
                        }

                        return ResolveToken(match.Groups[TokenName].Value, parameter, tokenProviderContext, token, throwOnResolverError);
                    }
                    return match.Value;
                });

        }

        [ContractAnnotation("valueWithTokens:null=>null;valueWithTokens:notnull=>notnull")]
        private string ReplaceTokens([CanBeNull] string valueWithTokens, [CanBeNull] object tokenProviderContext, bool throwOnResolverError)
        {
            if (string.IsNullOrEmpty(valueWithTokens))
            {
                return valueWithTokens;
            }

            return this.tokenMatch.Replace(valueWithTokens, match =>
                {
                    IToken token;
                    if (this.tokens.TryGetValue(match.Groups[TokenName].Value, out token))
                    {
                        // A provider without a context type accepts any context, including null;
                        // otherwise the context must be non-null and match by type or by the
                        // provider's own check. Tokens that do not fit stay unresolved.
                        if (token.TokenProvider.ContextType == null ||
                            (tokenProviderContext != null &&
                            (token.TokenProvider.ContextType.IsInstanceOfType(tokenProviderContext) ||
                            token.TokenProvider.CheckContextType(tokenProviderContext))))
                        {
                            string parameter = string.Empty;
                            if (!string.IsNullOrEmpty(match.Groups[Parameter].Value))
                            {
                                TryReplaceTokens(match.Groups[Parameter].Value.Substring(1, match.Groups[Parameter].Value.Length - 2), tokenProviderContext, out parameter);
                            }

                            return ResolveToken(match.Groups[TokenName].Value, parameter, tokenProviderContext, token, throwOnResolverError);
                        }
                    }
                    return match.Value;
                });

        }

        private static string ResolveToken(string tokenKey, string tokenParameter, object providerContext, IToken token, bool throwOnResolverError)
        {
            try
            {
                return token.TokenResolver(tokenKey, tokenParameter, providerContext);
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch (AccessViolationException)
            {
                throw;
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
                throw;
            }
            catch (Exception ex)
            {
                if (throwOnResolverError)
                {
                    throw;
                }

                // Errors that recommend a restart always propagate; all others turn the token into
                // an empty string.
                if (ex.GetExceptionDisplayStyle() == Diagnostics.Exceptions.ExceptionDisplayStyle.NewStartRecommendation)
                {
                    throw;
                }
            }

            return string.Empty;
        }

        private void ThrowIfDisposed()
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException("TokenReplacer is already disposed.");
            }
        }

        private void ThrowIfTypeCatalogIsNull()
        {
            if (typeCatalog == null)
            {
                throw new InvalidOperationException("This method can only be used, when the TypeCatalog infrastructure is available. This will e.g. not be the case, during early application startup. The first point where it is save to use this method is in Application<>.OnRunStarted().");
            }
        }

        private void ThrowIfWorkItemIsNull()
        {
            if (workItem == null)
            {
                throw new InvalidOperationException("This method can only be used, when the WorkItem infrastructure is available. This will e.g. not be the case, during early application startup. The first point where it is save to use this method is in Application<>.OnRunStarted().");
            }
        }

        #endregion
    }
}
