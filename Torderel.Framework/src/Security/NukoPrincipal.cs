namespace Torderel.Framework.Security
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Security.Principal;
    using System.Xml.Serialization;
    using DataObjectLocking;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.Properties;
    using Torderel.Framework.Security.Authorization;

    /// <summary>
    /// Holds one user's rights as per-component entry lists keyed by an eight-character component
    /// id. When innerOne is set, every query and change is passed to it and this instance's own
    /// fields are not used.
    /// </summary>
    [Serializable]
    public sealed class NukoPrincipal: TorderelPrincipal, IPrincipal
    {
        #region private data
        /// <summary>
        /// Contains the consultant client role entries for each component
        /// </summary>
        private Dictionary<string, HashSet<string>> consultantClientEntriesDictionary = new Dictionary<string, HashSet<string>>();

        /// <summary>
        /// Contains the AuthorizationEntries for each component
        /// </summary>
        private Dictionary<string, AuthorizationEntryCollection> authorizationEntriesDictionary = new Dictionary<string, AuthorizationEntryCollection>();

        /// <summary>
        /// When set, this is the principal that receives every query and change, and it never
        /// itself delegates further.
        /// </summary>
        private readonly NukoPrincipal innerOne;

        private NukoIdentity identity;

        /// <summary>
        /// Containts the ComponentId that is passed to an authorized component
        /// </summary>
        private string defaultComponentId;

        /// <summary>
        /// Contains the authorization result for unspecified un-authorized accesses
        /// </summary>
        private AuthorizationState defaultAuth;

        /// <summary>
        /// Signals for the case of exceptions (unavailable server), that AuthorizationEntries are ignored
        /// </summary>
        private bool ignoreNuko;

        /// <summary>
        /// Stores the components and the corresponding errors that were not able to be correctly resolved
        /// </summary>
        private IDictionary<string, KeyValuePair<int, string>> notInitializedComponents;

        /// <summary>
        /// Guards the entry dictionaries and the failed-component map against concurrent reads and
        /// updates.
        /// </summary>
        private readonly object lockObject = new object();
        #endregion


        #region constant
        /// <summary>
        /// Key of the ApplicationAuthorizationEntries
        /// </summary>
        private const string allComponents = "P";

        /// <summary>
        /// This defines the ComponentId sent to NUKO when requesting authorization in relation to the NUKO instance itself.
        /// The request will end in success or failure based only on the NUKO role of the user.
        /// </summary>
        public const string GlobalComponent = "********";
        #endregion

        #region public properties

        /// <summary>
        /// Gets the NukoIdentity for a user.
        /// </summary>
        /// <value>The identity that is connected to this principal.</value>
        public NukoIdentity Identity {
            get {
                if (innerOne != null)
                    return innerOne.Identity;
                else
                    return identity;
            }
        }

        /// <summary>
        /// Contains the authorization result for unspecified un-authorized accesses
        /// </summary>
        public AuthorizationState DefaultAuthorizationState {
            get {
                if (innerOne != null)
                    return innerOne.DefaultAuthorizationState;
                else
                    return defaultAuth;
            }
        }

        /// <summary>
        /// Gets the AuthorizationEntryCollection.
        /// </summary>
        /// <value>The AuthorizationEntryCollection for this principal.</value>
        public Dictionary<string, AuthorizationEntryCollection> AuthorizationEntryDictionary {
            get {
                if (innerOne != null) {
                    return innerOne.AuthorizationEntryDictionary;
                } else {
                    // Returns a shallow copy, so callers cannot add or remove keys in the live
                    // dictionary. The entry collections inside are still shared.
                    lock (lockObject)
                        return new Dictionary<string, AuthorizationEntryCollection>(this.authorizationEntriesDictionary);
                }
            }
        }


        /// <summary>
        /// Returns a collection of Components that are not processed by the NukoPrincipal where the Key is the componentId and the Value is the ErrorCode and -text from Nuko
        /// </summary>
        public IDictionary<string, KeyValuePair<int, string>> FailedComponents {
            get {
                if (innerOne != null)
                    return innerOne.FailedComponents;
                else
                    return notInitializedComponents;
            }
        }

        /// <summary>
        /// Right now (as of V3) only the AuthorizationHelper uses this interface. Please extend this documentation for future usage of this property
        /// </summary>
        [XmlIgnore]
        [Obsolete("This property is not intended to be used by any service other than the NukoPrincipal")]
        public IAuthorizationService AuthorizationService {
            get;
            set;

        }


        #endregion

        



        #region Constructors

        /// <summary>
        /// Constructor of the NukoPrincipal.
        /// </summary>
        /// <param name="identity">The identity of the user.</param>
        /// <param name="authorizationEntrie">AuthorizationEntries</param>
        /// <param name="defaultComponentId">Default componentId for authorization entries that don't have a componentId specified</param>
        /// <param name="defaultAuth">State that decides if normally unspecified accesses are authorized or not</param>
        /// <param name="ignoreNuko">Ignore NUKO functionality (stated */indicates an exception that occured -> Revert to previous behaviour for unavailable server</param>
        public NukoPrincipal(
            NukoIdentity identity,
            Dictionary<string, AuthorizationEntryCollection> authorizationEntriesDictionary,
            string defaultComponentId,
            AuthorizationState defaultAuth,
            bool ignoreNuko)
        {
            if (authorizationEntriesDictionary != null) {
                if (Tracer.ShouldTrace(Level.Information)) {
                    Tracer.Information("Torderel.Framework.Security", "M; NukoPrincipal.NukoPrincipal");
                    Tracer.Information("Torderel.Framework.Security", "P; ; {0}; {1}; {2}", defaultComponentId, defaultAuth, ignoreNuko);
                    foreach (KeyValuePair<string, AuthorizationEntryCollection> pair in authorizationEntriesDictionary) {
                        Tracer.Information("Torderel.Framework.Security", "P; Key: {0}", pair.Key);
                        foreach (AuthorizationEntry entry in pair.Value) {
                            Tracer.Verbose("Torderel.Framework.Security", "P; Entry: State={0} Role={1} ComponentId={2} DataDescription={3}", entry.AuthorizationState, entry.Role, entry.ComponentId, entry.DataDescription);
                        }
                    }
                }

                // Each component's entries are split into sorted rules and the consultant client
                // role set before they are stored.
                foreach (KeyValuePair<string, AuthorizationEntryCollection> pair in authorizationEntriesDictionary) {
                    AuthorizationEntryCollection realEntries;
                    HashSet<string> consultantClientEntries;
                    SplitAuthorizationEntryCollection(
                        new ReadOnlyCollection<AuthorizationEntry>(pair.Value),
                        out realEntries,
                        out consultantClientEntries);
                    this.authorizationEntriesDictionary.Add(pair.Key, realEntries);
                    // Duplicate keys cannot occur here because the source is itself a dictionary.
                    this.consultantClientEntriesDictionary.Add(pair.Key, consultantClientEntries);
                }
            }

            this.identity = identity;
            this.defaultComponentId = defaultComponentId;
            this.defaultAuth = defaultAuth;
            this.ignoreNuko = ignoreNuko;
        }

        /// <summary>
        /// Constructor of the Nuko Principal.
        /// </summary>
        public NukoPrincipal()
        {
            Tracer.Information("Torderel.Framework.Security", "M; NukoPrincipal.NukoPrincipal()");
        }

        /// <summary>
        /// Constructor that uses an existing principal
        /// </summary>
        /// <param name="newInnerOne">An existing principal for delegation of authorization requests.</param>
        public NukoPrincipal([NotNull]NukoPrincipal newInnerOne)
        {
            Tracer.Information("Torderel.Framework.Security", "M; NukoPrincipal.NukoPrincipal(newInnerOne)");
            Guard.ArgumentNotNull(newInnerOne, "newInnerOne");
            // Delegation is kept at most one level deep. If the given principal already delegates,
            // its target is used directly, so a chain A -> B -> C becomes A -> C.
            if (newInnerOne != null && newInnerOne.innerOne != null) {
                this.innerOne = newInnerOne.innerOne;
            } else {
                this.innerOne = newInnerOne;
            }
        }
        #endregion

        #region consultant/client role to data role
        private void AdjustDescriptorType(string compId, ref DescriptorBase dataDescriptor)
        {
            HashSet<string> consultantClientEntries;
            // The descriptor is retyped only when it is Custom and its role was listed as a
            // Resource entry for this component.
            if (dataDescriptor.DataType == AuthorizationEntryDataType.Custom
                && this.consultantClientEntriesDictionary.TryGetValue(compId, out consultantClientEntries)
                && consultantClientEntries.Contains(dataDescriptor.Role)) {
                // Exactly two segments mark a plain consultant/client descriptor. Deeper paths are
                // only marked as derived, so that the final decision is left to later evaluation.
                if (dataDescriptor.SegmentCount == 2) {
                    dataDescriptor.DataType = AuthorizationEntryDataType.ConsultantClient;
                } else {
                    //there are more segments, that means that it is in a folder structure and it depends on further evaluation BHC-5298
                    dataDescriptor.DerivedFrom = AuthorizationEntryDataType.ConsultantClient;
                }
            }
        }
        #endregion

        #region IPrincipal Member

        System.Security.Principal.IIdentity IPrincipal.Identity {
            get {
                if (innerOne != null)
                    return innerOne.Identity;
                else
                    return identity;
            }
        }

        /// <summary>
        /// Determines whether the current principal belongs to the specified role.
        /// </summary>
        /// <param name="role">The name of the role for which to check membership.</param>
        /// <returns>trueif the current principal is a member of the specified role; otherwise, false.</returns>
        public bool IsInRole(string role)
        {
            if (Tracer.ShouldTrace(Level.Information)) {
                Tracer.Information("Torderel.Framework.Security", "M; NukoPrincipal.IsInRole(role)");
                Tracer.Information("Torderel.Framework.Security", "P; {0}", role);
            }

            if (innerOne != null)
                return innerOne.IsInRole(role);

            if (role == null)
            {
                string argNull = string.Format(CultureInfo.CurrentCulture, Resources.ArgumentNull);
                Tracer.Error(Namespace.TraceCategory, argNull, Array.Empty<object>());
                Tracer.Error(Namespace.TraceCategory, new System.Diagnostics.StackTrace().ToString(), Array.Empty<object>());
                throw new ArgumentException(argNull, "role");
            }

            string compId = defaultComponentId;         // standard ComponentId (z.B. alphaborder)
            // The role may carry its component as "compId#role", so "ABCDEFGH#1234" checks role
            // "1234" in component "ABCDEFGH". Without '#', the default component is used. Parts
            // after a second '#' are ignored.
            var roles = role.Split('#');                // split in 2 Teile (jedoch ohne Nuko 4 gültig)

            if (roles.Length > 1) {
                compId = roles[0];
                role = roles[1];
            }

            ValidateComponentId(compId);

            // When NUKO is ignored, everything is allowed once the component id is valid, even
            // before the role's length is checked.
            if (this.ignoreNuko)
                return true;

            // Function roles are exactly four characters. Null was rejected earlier, but an empty
            // string reaches this point after splitting.
            if (string.IsNullOrEmpty(role) || role.Length != 4)
            {
                string stringLengthMismatch =
                    string.Format(CultureInfo.CurrentCulture, Resources.StringLengthMismatch, "role", 4);
                Tracer.Error(Namespace.TraceCategory, stringLengthMismatch, Array.Empty<object>());
                Tracer.Error(Namespace.TraceCategory, new System.Diagnostics.StackTrace().ToString(), Array.Empty<object>());
                throw new ArgumentException(stringLengthMismatch, "role");
            }

            // Check whether the nuko Principal is in Admin mode
            if (identity.UserRole == NukoBuiltInRole.SuperAdministrator || identity.UserRole == NukoBuiltInRole.Administrator)
                return true;

            bool result = ApplicationAccessAllowed(compId);

            if (result) {
                // Access to the component was granted, so from here the default state decides
                // until a Function entry for the role is found.
                result = defaultAuth == AuthorizationState.Allowed;
                AuthorizationEntryCollection entries;
                lock (lockObject)
                    authorizationEntriesDictionary.TryGetValue(compId, out entries);
                // A component with no entries is either recorded as failed, which yields false, or
                // treated as a configuration error and thrown. It is never quietly decided by the
                // default state.
                if (entries == null) {
                    if (notInitializedComponents != null && notInitializedComponents.ContainsKey(compId))  {
                        KeyValuePair<int, string> errorNumberAndMessage;
                        // ContainsKey was checked first, so this lookup always finds the stored
                        // error number and text.
                        notInitializedComponents.TryGetValue(compId, out errorNumberAndMessage);                     
                        Tracer.Warning(Namespace.TraceCategory, "The component {0} is either locked by an administrator or NUKO initialization failed. ErrorNumber: {1}, Reason: {2}", compId, errorNumberAndMessage.Key, errorNumberAndMessage.Value);
                        return false;
                    } else {
                        string securityManagerConfigurationError =
                            string.Format(CultureInfo.CurrentCulture, LocalizableResources.SecurityManagerConfigurationError);
                        securityManagerConfigurationError += (" ComponentId: " + compId);

                        Tracer.Error(Namespace.TraceCategory, securityManagerConfigurationError, Array.Empty<object>());
                        Tracer.Error(Namespace.TraceCategory, (new System.Diagnostics.StackTrace()).ToString(), Array.Empty<object>());
                        throw new InvalidOperationException(securityManagerConfigurationError);
                    }

                }

                AuthorizationEntryCollection systemEntriesCopy = new AuthorizationEntryCollection();
                
                // The live collection can be extended by AddNewEntries on another thread. It is
                // copied under its own lock so that the loop below never enumerates a list that is
                // being changed.
                lock (entries) {
                    systemEntriesCopy.AddRange(entries);
                }

                // Only Function entries count. The loop relies on the role ordering set in
                // SplitAuthorizationEntryCollection: the first equal role decides, and a greater
                // role means no later entry can match, so the default-based result stands.
                foreach (AuthorizationEntry systemEntry in systemEntriesCopy) {
                    if (systemEntry.Type == AuthorizationEntryType.Function) {
                        int r = string.Compare(systemEntry.Role, role, StringComparison.OrdinalIgnoreCase);
                        if (r == 0) {
                            result = systemEntry.AuthorizationState == AuthorizationState.Allowed;
                            break;
                        }
                        if (r > 0)
                            break;
                    }
                }
            }

            Tracer.Information("Torderel.Framework.Security.AuthorizationService", "IsInRole returns " + result.ToString());
            return result;
        }



        /// <summary>
        /// Determines whether the current principal has access to a location specified by a Dataobject in the global ComponentId.
        /// </summary>
        /// <param name="dataDescriptor">The dataobject that is to be tested against the authorization entries</param>
        /// <returns>trueif the access is authorized; otherwise, false.</returns>
        public bool IsInGlobalRole(DescriptorBase dataDescriptor)
        {  
            if (Tracer.ShouldTrace(Level.Information)) {
                Tracer.Information("Torderel.Framework.Security", "M; NukoPrincipal.IsInGlobalRole");
                Tracer.Information("Torderel.Framework.Security", "P; {0}", dataDescriptor);
            }

            return this.IsInRole(GlobalComponent, dataDescriptor, true);
        }

        /// <summary>
        /// Determines whether the current principal has access to a location specified by a Dataobject.
        /// </summary>
        /// <param name="dataDescriptor">The dataobject that is to be tested against the authorization entries</param>
        /// <returns>trueif the current principal is a member of the specified role; otherwise, false.</returns>
        public bool IsInRole(DescriptorBase dataDescriptor)
        {
            if (Tracer.ShouldTrace(Level.Information)) {
                Tracer.Information("Torderel.Framework.Security", "M; NukoPrincipal.IsInRole(dataDescriptor)");
                Tracer.Information("Torderel.Framework.Security", "P; {0}", dataDescriptor);
            }

            return this.IsInRole(defaultComponentId, dataDescriptor, false);
        }

        /// <summary>
        /// Determines whether the current principal has access to a location specified by a Dataobject in a Component.
        /// </summary>
        /// <param name="compId">The ComponentId that is to be tested.</param>
        /// <param name="dataDescriptor">The dataobject that is to be tested against the authorization entries in the specified ComponentId</param>
        /// <returns>trueif the access is authorized; otherwise, false.</returns>
        public bool IsInRole(string compId, DescriptorBase dataDescriptor)
        {
            if (Tracer.ShouldTrace(Level.Information)) {
                Tracer.Information("Torderel.Framework.Security", "M; NukoPrincipal.IsInRole(compId, dataDescriptor)");
                Tracer.Information("Torderel.Framework.Security", "P; {0}; {1})", compId, dataDescriptor);
            }

            return this.IsInRole(compId, dataDescriptor, false);
        }

        private bool IsInRole(string compId, DescriptorBase dataDescriptor, bool checkGlobalConsultantClientOnly)
        {
            // The flag is not passed on: the inner principal is queried through the public
            // overload, which always uses false.
            if (innerOne != null)
                return this.innerOne.IsInRole(compId, dataDescriptor);

            String role = null;
            // A null descriptor leaves role null.
            if (dataDescriptor != null) {
                role = dataDescriptor.Role;
                Tracer.Information(Namespace.TraceCategory,
                    "IsInRole called for component {0} with role {1}",
                    compId, role);
            }

            // A null component id falls back to the default one. If that is also null, validation
            // throws.
            if (compId == null)
                compId = defaultComponentId;

            try {
                ValidateComponentId(compId);
            }
            catch (ArgumentException exception)
            {
                Tracer.Information(Namespace.TraceCategory, "ValidateComponent fails; IsInRole throws ArgumentException");
                throw;
            }

            if (this.ignoreNuko)
            {
                Tracer.Verbose(Namespace.TraceCategory, "IsInRole returns true");
                return true;
            }

            // Check whether the Nuko Principal is in Admin mode
            if (identity.UserRole == NukoBuiltInRole.SuperAdministrator || identity.UserRole == NukoBuiltInRole.Administrator)
            {
                Tracer.Verbose(Namespace.TraceCategory, "IsInRole returns true: Administrator");
                return true;
            }

            bool result = ApplicationAccessAllowed(compId);

            if (result) {
                // Until an entry matches, the outcome is the default state.
                result = defaultAuth == AuthorizationState.Allowed;
                AuthorizationEntryCollection entries;
                lock (lockObject)
                    authorizationEntriesDictionary.TryGetValue(compId, out entries);
                if (entries == null)
                {
                    if (notInitializedComponents != null && notInitializedComponents.ContainsKey(compId))
                    {
                        KeyValuePair<int, string> errorNumberAndMessage;
                        notInitializedComponents.TryGetValue(compId, out errorNumberAndMessage);
                        Tracer.Warning(Namespace.TraceCategory, "The component {0} is either locked by an administrator or NUKO initialization failed. ErrorNumber: {1}, Reason: {2}", compId, errorNumberAndMessage.Key, errorNumberAndMessage.Value);
                        Tracer.Verbose(Namespace.TraceCategory, "IsInRole returns false");
                        return false;
                    }
                    else
                    {
                        string securityManagerConfigurationError = string.Format(CultureInfo.CurrentCulture, LocalizableResources.SecurityManagerConfigurationError);
                        securityManagerConfigurationError += (" Component Id: " + compId);

                        Tracer.Error(Namespace.TraceCategory, securityManagerConfigurationError, Array.Empty<object>());
                        Tracer.Error(Namespace.TraceCategory, (new System.Diagnostics.StackTrace()).ToString(), Array.Empty<object>());
                        throw new InvalidOperationException(securityManagerConfigurationError);
                    }

                }

                // else check if defaultAuth is allowed and continue, that means that all functions are denied at this case (this is the issue in HK089010)
                if (role == "0000" && defaultAuth != AuthorizationState.Allowed && !checkGlobalConsultantClientOnly)
                {
                    Tracer.Verbose(Namespace.TraceCategory, "IsInRole returns false");
                    return false;
                }

                // This must run before the entry loop because it may retype the descriptor, which
                // changes how DataDescription.Contains matches it. The descriptor is passed by
                // reference, so the caller's variable is changed as well.
                AdjustDescriptorType(compId, ref dataDescriptor);

                AuthorizationEntryCollection systemEntriesCopy = new AuthorizationEntryCollection();

                lock (entries) {
                    systemEntriesCopy.AddRange(entries);
                }
            
                foreach (AuthorizationEntry systemEntry in systemEntriesCopy) {
                    // entries are sorted in this order: Rolle, State
                    if (systemEntry.Type == AuthorizationEntryType.Data) {
                        bool isMatching = false;
                        int r = string.Compare(systemEntry.Role, role, StringComparison.OrdinalIgnoreCase);
                        // A role that sorts below the requested one can still apply if it is the
                        // global data role "0000" and its description contains the descriptor. A
                        // global deny decides at once. A global allow only sets result to true and
                        // the search goes on, so a later entry for the requested role can still
                        // override it.
                        if (r < 0) {
                            // Data-Access global can be overwritten
                            if (systemEntry.Role == "0000" && systemEntry.DataDescription.Contains(dataDescriptor)) {
                                if (systemEntry.AuthorizationState != AuthorizationState.Allowed) {
                                    isMatching = true;
                                } else {
                                    result = true;
                                    // continue search for explicit deny rule with same role
                                }
                            }
                        } else if (r == 0) {
                            isMatching = systemEntry.DataDescription.Contains(dataDescriptor);
                        } else {
                            break;
                        }
                        if (isMatching) {
                            result = systemEntry.AuthorizationState == AuthorizationState.Allowed;
                            break;
                        }
                    }
                }
            }
            Tracer.Verbose(Namespace.TraceCategory, "IsInRole returns {0}", result);
            return result;
        }

        /// <summary>
        /// Determines whether the current principal is allowed to access a specified local Component
        /// </summary>
        /// <param name="compId">Id that identifies the Component</param>
        /// <returns><see langword="true"/> if allowed, <see langword="false"/> otherwise</returns>
        public bool ApplicationAccessAllowed(string compId)
        {
            if (Tracer.ShouldTrace(Level.Information)) {
                Tracer.Information("Torderel.Framework.Security", "M; NukoPrincipal.ApplicationAccessAllowed");
                Tracer.Information("Torderel.Framework.Security", "P; {0}", compId);
            }

            if (innerOne != null)
                return this.innerOne.ApplicationAccessAllowed(compId);

            if (this.ignoreNuko)
                return true;

            ValidateComponentId(compId);

            AuthorizationEntryCollection collection = this.ApplicationAuthorizationEntries;
            if (collection == null) {
                string securityManagerConfigurationError =
                    string.Format(CultureInfo.CurrentCulture, LocalizableResources.SecurityManagerConfigurationError);
                securityManagerConfigurationError += (" ComponentId: " + compId);
                Tracer.Error(Namespace.TraceCategory, securityManagerConfigurationError, Array.Empty<object>());
                Tracer.Error(Namespace.TraceCategory, (new System.Diagnostics.StackTrace()).ToString(), Array.Empty<object>());
                throw new InvalidOperationException(securityManagerConfigurationError);
            }

            // The global component is always reachable, but only after the application entries
            // under "P" are known to exist. Without them, an exception is thrown even for the
            // global id.
            if (compId == GlobalComponent)
                return true;

            // Check whether the nuko Principal is in Admin mode
            if (identity.UserRole == NukoBuiltInRole.SuperAdministrator || identity.UserRole == NukoBuiltInRole.Administrator)
                return true;

            // get if the defaultAuthState is allowed
            bool result = (defaultAuth == AuthorizationState.Allowed);

            // walk through all ApplicationAuthorizationEntry
            if (collection.Count > 0) {
                // Entries for other components are skipped. Among matching Application entries,
                // the first deny ends the search with false. Otherwise the last matching entry
                // decides, and with no match the default state applies.
                foreach (AuthorizationEntry entry in collection) {
                    if (compId != null && entry.Type == AuthorizationEntryType.Application
                        && compId.Equals(entry.ComponentId)) {
                        // evaluate only if the Entry is an ApplicationAuthorizationEntry and if the component is the desired one
                        result = (entry.AuthorizationState == AuthorizationState.Allowed);
                        // if access is denied -> return false (just to speed up processing)
                        if (!result)
                            break;
                    }
                }
            }
            
            Tracer.Information(Namespace.TraceCategory, "Access to component {0} granted: {1}", compId, result);
            return result;
        }

        #endregion

        #region authorization entries
        /// <summary>
        /// Returns all AuthorizationEntries belonging to the Nuko Application (flagged by P as ComponentId)
        /// </summary>
        public AuthorizationEntryCollection ApplicationAuthorizationEntries {
            get {
                if (innerOne != null)
                    return innerOne.ApplicationAuthorizationEntries;
                else {
                    lock (lockObject) {
                        AuthorizationEntryCollection collection = null;
                        if (this.authorizationEntriesDictionary.ContainsKey(allComponents))
                        {
                            AuthorizationEntryCollection nukoComponentEntries = this.authorizationEntriesDictionary[allComponents];
                            collection = new AuthorizationEntryCollection();
                            // Returns a copy of the "P" entries, or null when none were loaded.
                            // Callers treat null as a configuration error.
                            collection.AddRange(nukoComponentEntries);
                        }
                        return collection;
                    }
                }
            }
        }

        /// <summary>
        /// Returns all AuthorizationEntries
        /// </summary>
        public AuthorizationEntryCollection GetAuthorizationEntries()
        {
            Tracer.Information("Torderel.Framework.Security", "M; NukoPrincipal.GetAuthorizationEntries()");

            if (innerOne != null)
                return this.innerOne.GetAuthorizationEntries();

            lock (lockObject) {
                AuthorizationEntryCollection collection = new AuthorizationEntryCollection();
                foreach (KeyValuePair<string, AuthorizationEntryCollection> pair in this.authorizationEntriesDictionary) {
                    // Application entries under "P" are left out, so the result holds only the
                    // per-component entries.
                    if (pair.Key != allComponents) {
                        collection.AddRange(pair.Value);
                    }
                }
                return collection;
            }
        }

        /// <summary>
        /// Get all authorization entries for a given ComponentId
        /// </summary>
        /// <param name="compId">Id that identifies the Component</param>
        /// <returns>All authorization entries, that are defined for this ComponentId</returns>
        public AuthorizationEntryCollection GetAuthorizationEntries(string compId)
        {
            if (Tracer.ShouldTrace(Level.Information)) {
                Tracer.Information("Torderel.Framework.Security", "M; NukoPrincipal.GetAuthorizationEntries(compId)");
                Tracer.Information("Torderel.Framework.Security", "P; {0}", compId);
            }

            if (innerOne != null)
                return this.innerOne.GetAuthorizationEntries(compId);

            ValidateComponentId(compId);

            lock (lockObject) {
                AuthorizationEntryCollection collection = new AuthorizationEntryCollection();
                if (authorizationEntriesDictionary.ContainsKey(compId)) {
                    // Unlike the other getters, this returns the stored collection itself when
                    // present, not a copy. For an unknown id it returns a new empty collection.
                    collection = authorizationEntriesDictionary[compId];
                }
                return collection;
            }
        }

        private static void SplitAuthorizationEntryCollection(ReadOnlyCollection<AuthorizationEntry> originalAuthorizationEntryCollection, out AuthorizationEntryCollection realAuthorizationEntryCollection, out HashSet<string> consultantClientEntries)
        {
            // Resource entries are not kept as rules. Only their roles go into the consultant
            // client set used by AdjustDescriptorType. The remaining entries are sorted by role
            // and then by state, and both IsInRole loops rely on that order when they stop early
            // on a role greater than the one asked for.
            realAuthorizationEntryCollection = new AuthorizationEntryCollection(
                originalAuthorizationEntryCollection
                .Where(authorizationEntry => authorizationEntry.Type != AuthorizationEntryType.Resource)
                .OrderBy(authorizationEntry => authorizationEntry.Role)
                .ThenBy(authorizationEntry => authorizationEntry.AuthorizationState));
            consultantClientEntries = new HashSet<string>(
                originalAuthorizationEntryCollection
                .Where(authorizationEntry => authorizationEntry.Type == AuthorizationEntryType.Resource)
                .Select(authorizationEntry => authorizationEntry.Role));
        }

        /// <summary>
        /// Replaces Authorization Entries stored per user for a component.
        /// </summary>
        /// <param name="componentIdKey">Key under which Authorization Entries are stored.</param>
        /// <param name="newEntries">New Authorization Entries.</param>
        public void ReplaceExistingEntries(string componentIdKey, ReadOnlyCollection<AuthorizationEntry> newEntries)
        {
            if (innerOne != null)
            {
                this.innerOne.ReplaceExistingEntries(componentIdKey, newEntries);
                return;
            }

            ValidateComponentId(componentIdKey);

            lock (lockObject) {
                if (newEntries != null) {
                    // Only the entry list is replaced. The consultant client set for this key
                    // stays as it was, because AddNewEntries adds that set only when the key has
                    // none.
                    this.authorizationEntriesDictionary.Remove(componentIdKey);
                    // newEntries being null leaves the existing entries untouched instead of
                    // clearing them.
                    AddNewEntries(componentIdKey, newEntries);
                }
            }
        }

        /// <summary>
        /// Adds new Authorization Entries for a component in front of existing ones.
        /// </summary>
        /// <param name="componentIdKey">Key under which Authorization Entries are stored.</param>
        /// <param name="newEntries">New Authorization Entries.</param>
        public void PrependGlobalEntries(string componentIdKey, ReadOnlyCollection<AuthorizationEntry> newEntries)
        {
            if (innerOne != null)
            {
                this.innerOne.PrependGlobalEntries(componentIdKey, newEntries);
                return;
            }

            ValidateComponentId(componentIdKey);

            lock (lockObject) {
                // The dictionary is created at construction, but this also covers an instance
                // whose fields were left unset, for example after deserialization.
                if (authorizationEntriesDictionary == null) {
                    authorizationEntriesDictionary = new Dictionary<string, AuthorizationEntryCollection>();
                }

                AuthorizationEntryCollection copyCollection;
                AuthorizationEntryCollection local = new AuthorizationEntryCollection();

                if (newEntries != null) {
                    // New entries go in front of the existing ones without being re-sorted.
                    // Ordering rules already applied to the old list are not re-applied to the
                    // combined list.
                    foreach (AuthorizationEntry entry in newEntries)
                        local.Add(entry);
                    // Existing entries for the key are appended after the new ones, and the
                    // combined list replaces the old one.
                    if (authorizationEntriesDictionary.TryGetValue(componentIdKey, out copyCollection)) {
                        local.AddRange(copyCollection);
                        authorizationEntriesDictionary[componentIdKey] = local;
                    } else {
                        // A key seen for the first time gets no consultant client set from this
                        // method.
                        authorizationEntriesDictionary.Add(componentIdKey, local);
                    }
                }
            }
        }

        /// <summary>
        /// Adds new Authorization Entries for a component.
        /// </summary>
        /// <param name="componentIdKey">Key under which Authorization Entries are stored.</param>
        /// <param name="entriesToAdd">New Authorization Entries.</param>
        public void AddNewEntries(string componentIdKey, ReadOnlyCollection<AuthorizationEntry> entriesToAdd)
        {
            if (innerOne != null)
            {
                this.innerOne.AddNewEntries(componentIdKey, entriesToAdd);
                return;
            }

            ValidateComponentId(componentIdKey);

            AuthorizationEntryCollection realAuthorizationEntryCollection;
            HashSet<string> consultantClientEntries;
            SplitAuthorizationEntryCollection(entriesToAdd, out realAuthorizationEntryCollection, out consultantClientEntries);

            lock (lockObject) {
                AuthorizationEntryCollection authorizationEntries;
                if (this.authorizationEntriesDictionary.TryGetValue(componentIdKey, out authorizationEntries)) {
                    // Appending to an existing list merges the new block with the old one, and the
                    // combined list is sorted again as a whole, as SplitAuthorizationEntryCollection sorts.
                    lock (authorizationEntries) {
                        AuthorizationEntryCollection merged;
                        SplitAuthorizationEntryCollection(new ReadOnlyCollection<AuthorizationEntry>(authorizationEntries.Concat(realAuthorizationEntryCollection).ToList()), out merged, out _);
                        authorizationEntries.Clear();
                        authorizationEntries.AddRange(merged);
                    }
                }
                else {
                    this.authorizationEntriesDictionary.Add(componentIdKey, realAuthorizationEntryCollection);
                }
                // The first consultant client set recorded for a component is kept. Later calls do
                // not merge in further Resource roles.
                if (!this.consultantClientEntriesDictionary.ContainsKey(componentIdKey)) {
                    this.consultantClientEntriesDictionary.Add(componentIdKey, consultantClientEntries);
                }
            }
        }

        /// <summary>
        /// Adds AuthorizationEntries from Configuration to the NukoPrincipal (this is done only at the first execution during a session)
        /// </summary>
        /// <param name="authorizationEntries">Dictionary linking ComponentIds to AuthorizationEntries</param>
        public void AddInitialEntries(string initialComponentId, IDictionary<string, AuthorizationEntryCollection> authorizationEntries) {
            if (authorizationEntries != null) {
                if (Tracer.ShouldTrace(Level.Verbose)) {
                    Tracer.Verbose("Torderel.Framework.Security", "M; NukoPrincipal.AddInitialEntries(initialComponentId={0})", initialComponentId);
                    foreach (KeyValuePair<string, AuthorizationEntryCollection> pair in authorizationEntries) {
                        Tracer.Information("Torderel.Framework.Security", "P; Key: {0}", pair.Key);
                        foreach (AuthorizationEntry entry in pair.Value) {
                            Tracer.Verbose("Torderel.Framework.Security", "P; Entry: State={0} Role={1} ComponentId={2} DataDescription={3}", entry.AuthorizationState, entry.Role, entry.ComponentId, entry.DataDescription);
                        }
                    }
                }

                foreach (KeyValuePair<string, AuthorizationEntryCollection> pair in authorizationEntries) {
                    AuthorizationEntryCollection realEntries;
                    HashSet<string> consultantClientEntries;
                    SplitAuthorizationEntryCollection(
                        new ReadOnlyCollection<AuthorizationEntry>(pair.Value),
                        out realEntries,
                        out consultantClientEntries);
                    // Dictionary.Add throws on a key that is already present, so each component
                    // may be loaded only once through this path and the constructor.
                    this.authorizationEntriesDictionary.Add(pair.Key, realEntries);
                    this.consultantClientEntriesDictionary.Add(pair.Key, consultantClientEntries);
                }
            }

            // The default component is set even when authorizationEntries is null.
            this.defaultComponentId = initialComponentId;
        }

        /// <summary>
        /// Expands the security principal with the given one
        /// </summary>
        public void Expand(NukoPrincipal nukoPrincipal)
        {
            Tracer.Verbose("Torderel.Framework.Security", "M; NukoPrincipal.Expand(nukoPrincipal>)");

            if (innerOne != null)
            {
                this.innerOne.Expand(nukoPrincipal);
                return;
            }

            Guard.ArgumentNotNull(nukoPrincipal, "nukoPrincipal");
            

            lock (lockObject) {
                // Identity resolves to this instance's own identity here, because delegation was
                // handled above.
                NukoIdentity myIdentity = this.Identity;
                // A known user keeps its identity, default state and NUKO flag. It only gains
                // components it does not have yet and the other principal's failed components.
                if (myIdentity.UserRole != NukoBuiltInRole.Unknown) {
                    Tracer.Information(Namespace.TraceCategory, "Expanding principal");
                    if (defaultComponentId == null) {
                        defaultComponentId = nukoPrincipal.defaultComponentId;
                    }

                    Dictionary<string, AuthorizationEntryCollection> newAuthorizationEntries = nukoPrincipal.AuthorizationEntryDictionary;
                    Dictionary<string, AuthorizationEntryCollection> currentAuthorizationEntries = this.AuthorizationEntryDictionary;

                    if (newAuthorizationEntries != null && newAuthorizationEntries.Count > 0)
                    {
                        foreach (KeyValuePair<string, AuthorizationEntryCollection> pair in newAuthorizationEntries) {
                            // Components already present keep their own entries. Added ones share
                            // their collection objects with the other principal.
                            if (!currentAuthorizationEntries.ContainsKey(pair.Key))
                                currentAuthorizationEntries.Add(pair.Key, pair.Value);
                        }
                        // The merged copy replaces the dictionary reference, so earlier snapshots
                        // taken through AuthorizationEntryDictionary do not see the additions.
                        authorizationEntriesDictionary = currentAuthorizationEntries;
                    }

                    if (nukoPrincipal.FailedComponents != null)                    {
                        foreach (KeyValuePair<string, KeyValuePair<int, string>> pair in nukoPrincipal.FailedComponents)                        {
                            if (Tracer.ShouldTrace(Level.Information))
                                Tracer.Information("Torderel.Framework.Security.AuthorizationService", "AddNewCorruptComponent(Key={0}, Value={1})", pair.Key, pair.Value);

                            AddNewCorruptComponent(pair.Key, pair.Value);
                        }
                    }
                } else {
                    // When both users are unknown, the other principal's default state, identity
                    // and NUKO flag are taken over, while components that exist on both sides keep
                    // this principal's entries.
                    if (myIdentity.UserRole == NukoBuiltInRole.Unknown && nukoPrincipal.Identity.UserRole == NukoBuiltInRole.Unknown) {
                        Tracer.Information(Namespace.TraceCategory, "Expanding principal for unknown user role");
                        defaultAuth = nukoPrincipal.defaultAuth;
                        Dictionary<string, AuthorizationEntryCollection> newAuthorizationEntries = nukoPrincipal.AuthorizationEntryDictionary;
                        Dictionary<string, AuthorizationEntryCollection> currentAuthorizationEntries = this.AuthorizationEntryDictionary;

                        if (newAuthorizationEntries != null && newAuthorizationEntries.Count > 0)
                        {
                            foreach (KeyValuePair<string, AuthorizationEntryCollection> pair in newAuthorizationEntries) {
                                if (!currentAuthorizationEntries.ContainsKey(pair.Key))
                                    currentAuthorizationEntries.Add(pair.Key, pair.Value);
                            }
                            authorizationEntriesDictionary = currentAuthorizationEntries;
                        }

                        if (nukoPrincipal.FailedComponents != null)                        {
                            foreach (KeyValuePair<string, KeyValuePair<int, string>> pair in nukoPrincipal.FailedComponents)                            {
                                if (Tracer.ShouldTrace(Level.Information))
                                    Tracer.Information("Torderel.Framework.Security.AuthorizationService", "AddNewCorruptComponent(Key={0}, Value={1})", pair.Key, pair.Value);
                                AddNewCorruptComponent(pair.Key, pair.Value);
                            }
                        }
                        // This replaces the failed-component map filled by the loop just above
                        // with the other principal's own dictionary object, so the two principals
                        // share it afterwards.
                        notInitializedComponents = nukoPrincipal.notInitializedComponents;
                        if (defaultComponentId == null)
                            defaultComponentId = nukoPrincipal.defaultComponentId;
                        this.ignoreNuko = nukoPrincipal.ignoreNuko;
                        this.identity = nukoPrincipal.identity;
                    } else {

                        // In this case: we have an extended principal, or the current principal is an unknown principal, so that the new one is important (BC-778)

                        Tracer.Information(Namespace.TraceCategory, "Replacing principal");
                        // A known principal replaces an unknown one. The dictionaries are shared
                        // by reference rather than copied, so later changes through either
                        // principal affect both.
                        defaultAuth = nukoPrincipal.defaultAuth;
                        authorizationEntriesDictionary = nukoPrincipal.authorizationEntriesDictionary;
                        notInitializedComponents = nukoPrincipal.notInitializedComponents;

                        // A default component that is already set is always kept, in every branch.
                        if (defaultComponentId == null)
                            defaultComponentId = nukoPrincipal.defaultComponentId;
                        this.ignoreNuko = nukoPrincipal.ignoreNuko;
                        this.identity = nukoPrincipal.identity;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Component ids must be non-empty and exactly eight characters. The allComponents key "P"
        /// does not pass this check, so it cannot be used through the public entry methods.
        /// </summary>
        private static void ValidateComponentId(string componentIdKey)
        {
            if (string.IsNullOrEmpty(componentIdKey)) {
                string argNull =
                    string.Format(CultureInfo.CurrentCulture, Resources.ArgumentNullNamed, "componentIdKey");
                Tracer.Error(Namespace.TraceCategory, argNull, Array.Empty<object>());
                throw new ArgumentException(argNull);
            }

            if (componentIdKey.Length != 8) {
                string stringLengthMismatch =
                    string.Format(CultureInfo.CurrentCulture, Resources.StringLengthMismatch, "componentIdKey", 8);

                stringLengthMismatch += (" ComponentId: " + componentIdKey);

                Tracer.Error(Namespace.TraceCategory, stringLengthMismatch, Array.Empty<object>());
                Tracer.Error(Namespace.TraceCategory, (new System.Diagnostics.StackTrace()).ToString(), Array.Empty<object>());
                throw new ArgumentException(stringLengthMismatch, "componentIdKey");
            }
        }


        /// <summary>
        /// Records a component whose NUKO initialization failed, so that later IsInRole calls for
        /// it return false instead of throwing.
        /// </summary>
        public void AddNewCorruptComponent(string componentIdKey, KeyValuePair<int, string> errorNumberAndMessage) {
            if (innerOne != null)
            {
                this.innerOne.AddNewCorruptComponent(componentIdKey, errorNumberAndMessage);
                return;
            }

            if (string.IsNullOrEmpty(componentIdKey)) {
                string argNull = string.Format(CultureInfo.CurrentCulture, Resources.ArgumentNullNamed, "componentIdKey");

                Tracer.Error(Namespace.TraceCategory, argNull, Array.Empty<object>());
                throw new ArgumentException(argNull);
            }
            if (componentIdKey.Length != 8) {
                string stringLengthMismatch = string.Format(CultureInfo.CurrentCulture, Resources.StringLengthMismatch, "componentIdKey", 8);

                stringLengthMismatch += (" ComponentId: " + componentIdKey);
                Tracer.Error(Namespace.TraceCategory, stringLengthMismatch, Array.Empty<object>());
                Tracer.Error(Namespace.TraceCategory, new System.Diagnostics.StackTrace().ToString(), Array.Empty<object>());
                throw new ArgumentException(stringLengthMismatch, "componentIdKey");
            }

            lock (lockObject) {
                if (notInitializedComponents == null)
                    notInitializedComponents = new Dictionary<string, KeyValuePair<int, string>>();

                // Only the first error recorded for a component is kept. Later reports for the
                // same id are ignored.
                if (!notInitializedComponents.ContainsKey(componentIdKey))
                    notInitializedComponents.Add(componentIdKey, errorNumberAndMessage);
            }
        }
        
    }
}
