using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;
using Torderel.Framework.Security.DataObjectLocking;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Security;
using System.Text;

namespace Torderel.Framework.Security
{
    /// <summary>
    /// A NUKO authorization entry.
    /// </summary>
    /// <seealso cref="T:AuthorizationEntryCollection"/>
    [Serializable]
    public sealed class AuthorizationEntry
    {
        private const string ElementName = "authorization";
        private const string RoleAttributeName = "role";
        private const string ComponentAttributeName = "componentId";
        private const string TypeAttributeName = "type";
        private const string AuthStateAttributeName = "authorizationState";
        private const string LockingDataAttributeName = "lockingData";

        private AuthorizationEntryType type;
        private DescriptorBase lockingData;
        private string componentId;
        private string role;
        private AuthorizationState authorizationState;
        //NULLABLE
        private int? hashCode;

        /// <summary>
        /// Leaves an empty Function entry whose fields FromXml is expected to overwrite.
        /// </summary>
        internal AuthorizationEntry()
            : this(string.Empty)
        {
        }

        /// <summary>
        /// Initializes a function specific entry with the given privilege name.
        /// </summary>
        /// <param name="role">The role.</param>
        public AuthorizationEntry(string role)
        {
            this.type = AuthorizationEntryType.Function;
            this.role = role;
        }

        /// <summary>
        /// Initializes a function or data specific entry specifying a custom
        /// credential name.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="state">The state.</param>
        /// <param name="componentId">The component identifier.</param>
        /// <param name="role">The role.</param>
        /// <param name="key">The key.</param>
        public AuthorizationEntry(AuthorizationEntryType type, AuthorizationState state, string componentId, string role, char[] key)
        {
            // None is rejected here, although FromXml can still yield it when the type attribute
            // is absent.
            if (type == AuthorizationEntryType.None)
                throw new SecurityException(string.Format(CultureInfo.CurrentCulture, LocalizableResources.NukoIllegalData));

            this.type = type;
            this.authorizationState = state;
            this.componentId = componentId;
            this.role = role;

            // Only Data entries carry locking data, and they must get a non-empty key; Function
            // entries ignore the key.
            if (this.type == AuthorizationEntryType.Data)
            {
                char[] lockingChar;
                if ((key != null) && (key.Length > 0))
                {
                    lockingChar = key;
                    // Here the descriptor is built from the key, role and component id, while
                    // FromXml passes the first four characters of the stored text instead of the
                    // role.
                    this.lockingData = DescriptorFactory.Instance.Create(lockingChar, this.role, this.componentId);
                }
                else
                    throw new SecurityException(string.Format(CultureInfo.CurrentCulture, LocalizableResources.NukoIllegalData));
            }
            else
                return;
        }

        /// <summary>
        /// Indicates the type of the entry: function- or data-specific.
        /// </summary>
        public AuthorizationEntryType Type { get { return this.type; } }

        /// <summary>
        /// Indicates the id of the component realizing the function or
        /// containing the dataobjects.
        /// </summary>
        public string ComponentId { get { return this.componentId; } }

        /// <summary>
        /// Indicates the role or privilege pertaining to the function or
        /// dataobjects.
        /// </summary>
        public string Role { get { return this.role; } }

        /// <summary>
        /// Indicates a description of the dataobject locking defined by this entry.
        /// </summary>
        public DescriptorBase DataDescription { get { return this.lockingData; } }

        /// <summary>
        /// Indicates the state the function or data can be accessed with.
        /// </summary>
        public AuthorizationState AuthorizationState { get { return this.authorizationState; } }

        /// <summary>
        /// Returns the names of the component and the credential.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(this.ComponentId) || string.IsNullOrEmpty(this.Role))
                return string.Empty;

            return this.ComponentId + "#" + this.Role;
        }

        /// <summary>
        /// Compares this object with a given AuthorizationEntry instance using
        /// its hash code.
        /// </summary>
        /// <param name="obj">The AuthorizationEntry object to compare with.</param>
        public override bool Equals(object obj)
        {
            bool isEqual = false;
            AuthorizationEntry other = obj as AuthorizationEntry;

            // Equality rests only on the cached hash, so two different entries whose hashes
            // collide compare as equal.
            if (other != null && this.GetHashCode() == other.GetHashCode())
                isEqual = true;
            return isEqual;
        }

        /// <summary>
        /// Calculates a hash value using an authorization entry's description.
        /// </summary>
        /// <returns>
        /// The hash value of the description.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash is computed once and cached; anything that changes the fields must reset
            // it, as FromXml does.
            if (this.hashCode == null)
            {
                StringBuilder sb = new StringBuilder();
                // Null fields become the text "null", so a null and a literal "null" value yield
                // the same hash.
                sb.Append(this.componentId == null ? "null" : this.componentId).Append(this.type).Append(
                    this.role == null ? "null" : this.role).Append(this.authorizationState).
                    Append(this.lockingData == null ? "null" : this.lockingData.GetDescription());
                // String.GetHashCode is only stable within one process, so this value must not be
                // persisted or compared across processes.
                this.hashCode = sb.ToString().GetHashCode();
            }
            return (int)this.hashCode;
        }

        /// <summary>
        /// Sets the state of the instance to the state represented by the specified
        /// <see cref="T:System.Security.SecurityElement"/>.
        /// </summary>
        /// <param name="element">The XML representation of the object.</param>
        public void FromXml(SecurityElement element)
        {
            // A null element leaves the entry unchanged, including its cached hash.
            if (element == null)
            {
                return;
            }

            string tmp = element.Attribute(RoleAttributeName);
            if (tmp != null)
            {
                this.role = tmp;
            }
            else
            {
                this.role = string.Empty;
            }
            tmp = element.Attribute(ComponentAttributeName);
            if (tmp != null)
            {
                this.componentId = tmp;
            }
            else
            {
                this.componentId = string.Empty;
            }
            tmp = element.Attribute(TypeAttributeName);
            if (tmp != null)
            {
                // Enum.Parse throws on an unknown or empty type value; unlike the state below,
                // this is not caught.
                this.type = (AuthorizationEntryType)Enum.Parse(typeof(AuthorizationEntryType), tmp);
            }
            else
            {
                this.type = AuthorizationEntryType.None;
            }
            tmp = element.Attribute(AuthStateAttributeName);
            if (tmp != null)
            {
                try
                {
                    // An unreadable state falls back to Denied rather than to the enum default.
                    this.authorizationState = (AuthorizationState)Enum.Parse(typeof(AuthorizationState), tmp);
                }
                catch
                {
                    this.authorizationState = AuthorizationState.Denied;
                }
            }
            else
            {
                this.authorizationState = AuthorizationState.Denied;
            }
            tmp = element.Attribute(LockingDataAttributeName);
            if (tmp != null)
            {
                // Values shorter than four characters make Substring throw; such descriptors are
                // traced and lockingData keeps its previous value.
                try
                {
                    // Als char Array erzeugen.
                    char[] tmpAsChar = tmp.ToCharArray();
                    // Typ basierend auf den ersten 4 Zeichen holen.
                    string t = tmp.Substring(0, 4);                    
                    this.lockingData = DescriptorFactory.Instance.Create(tmpAsChar, t, this.componentId);
                }
                catch
                {
                    Tracer.Error(Namespace.TraceCategory, LocalizableResources.InvalidDescriptor);
                }
            }
            // Clears the cached hash so it reflects the newly read fields.
            this.hashCode = null;
        }

        /// <summary>
        /// Returns a XML representation of this AuthorizationEntry as a SecurityElement 
        /// </summary>
        /// <returns>The XML representation of the entry.</returns>
        [NotNull]
        public SecurityElement ToXml()
        {
            SecurityElement element;

            element = new SecurityElement(AuthorizationEntry.ElementName);
            // A null component id is written as an empty value and reads back as empty.
            element.AddAttribute(AuthorizationEntry.ComponentAttributeName, SecurityElement.Escape(this.componentId ?? string.Empty));
            // The lockingData attribute appears only for entries that have a descriptor, so
            // FromXml has to allow for its absence.
            if (this.lockingData != null)
                element.AddAttribute(AuthorizationEntry.LockingDataAttributeName, SecurityElement.Escape(this.lockingData.ToString()));

            element.AddAttribute(AuthorizationEntry.RoleAttributeName, SecurityElement.Escape(this.role));

            // AuthorizationEntryType als String
            element.AddAttribute(AuthorizationEntry.TypeAttributeName, SecurityElement.Escape(this.type.ToString()));
            // AuthorizationState als String
            element.AddAttribute(AuthorizationEntry.AuthStateAttributeName, SecurityElement.Escape(this.authorizationState.ToString()));

            return element;
        }
    }
}
