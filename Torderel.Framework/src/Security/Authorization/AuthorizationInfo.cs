using System.Collections.Generic;

namespace Torderel.Framework.Security.Authorization
{
    /// <summary>
    /// The authorization information returned as result from the GetList() method of the
    /// AuthorizationInfoProvider class. Please note that usually the service does not provide
    /// collections with any instructions how to register entries.
    /// </summary>
    public class AuthorizationInfo
    {
        /// <summary>
        /// Creates an instance of the <see cref="AuthorizationInfo"/> class. For collection
        /// pre-initialization the typed AuthorizationEntryCollection is used.
        /// </summary>
        public AuthorizationInfo()
        {
            // The default constructor fills both collections and denies by default, so lookups
            // fail closed.
            AuthorizationEntryCollection = new List<AuthorizationEntry>();
            AuthorizationEntryDictionary = new Dictionary<string, AuthorizationEntryCollection>();
            DefaultAuthorizationState = AuthorizationState.Denied;
        }

        /// <summary>
        /// Creates an instance of the <see cref="AuthorizationInfo"/> class. For collection
        /// pre-initialization the typed AuthorizationEntryCollection is used.
        /// </summary>
        /// <param name="authorizationEntryCollectionToSet">The collection to set.</param>
        /// <param name="defaultAuthorizationState">The default authorization state.</param>

        public AuthorizationInfo(ICollection<AuthorizationEntry> authorizationEntryCollectionToSet, AuthorizationState defaultAuthorizationState)
        {
            // This overload sets only the list; AuthorizationEntryDictionary stays null.
            AuthorizationEntryCollection = authorizationEntryCollectionToSet;
            DefaultAuthorizationState = defaultAuthorizationState;
        }

        /// <summary>
        /// Creates an instance of the <see cref="AuthorizationInfo"/> class. For collection
        /// pre-initialization the typed AuthorizationEntryCollection is used.
        /// </summary>
        /// <param name="authorizationEntryDictionaryToSet">The dictionary to set.</param>
        /// <param name="defaultAuthorizationState">The default authorization state.</param>
        public AuthorizationInfo(IDictionary<string, AuthorizationEntryCollection> authorizationEntryDictionaryToSet, AuthorizationState defaultAuthorizationState)
        {
            // This overload sets only the dictionary; AuthorizationEntryCollection stays null.
            AuthorizationEntryDictionary = authorizationEntryDictionaryToSet;
            DefaultAuthorizationState = defaultAuthorizationState;
        }

        /// <summary>
        /// In a typed list this collection carries all granted/denied authorization information
        /// about the qeueried resources. 
        /// </summary>
        public ICollection<AuthorizationEntry> AuthorizationEntryCollection { get; private set; }

        /// <summary>
        /// In a dictionary (resource uri => entry collection) this collection caries all
        /// granted/denied authorization information about the queried resources.
        /// </summary>
        public IDictionary<string, AuthorizationEntryCollection> AuthorizationEntryDictionary { get; private set; }
        /// <summary>
        /// The default permissions to apply when the above collections do not have an
        /// entry for a resource.
        /// </summary>
        public AuthorizationState DefaultAuthorizationState { get; private set; }
    }
}
