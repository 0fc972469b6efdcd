using System;
using System.Xml.Serialization;

namespace Torderel.Framework.Security.Authorization
{
    ///<summary>
    /// This class contains as a part of context based authorization the name 
    /// and type of a context. The name and type of a context are strings, 
    /// that describe the context.
    ///</summary>
    ///<example>
    /// name = "Client"
    /// contextType = "wd2f2df066e"
    ///</example>
    [Serializable]
    [XmlSerializerAssembly]
    [XmlRoot(Namespace = AuthorizationConstants.AccessManagementXmlNamespace)]
    [XmlType(AnonymousType = true, Namespace = AuthorizationConstants.AccessManagementXmlNamespace)]
    public class Context
    {
        /// <summary>
        /// The unique name of the context variable.
        /// </summary>
        [XmlElement(Order = 0)]
        public string Name { get; set; }

        /// <summary>
        /// The unique type of the context variable.
        /// </summary>
        [XmlElement(Order = 1)]
        public string ContextType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Context"/> and sets the
        /// member fields.
        /// </summary>
        public Context()
        {
            Initialize(String.Empty, String.Empty);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Context"/> and sets the
        /// member fields to the given parameters.
        /// </summary>
        /// <param name="name">The unique name of the context variable </param>
        /// <param name="type">The unique type of the context variable</param>
        public Context(string name, string type)
        {
            Initialize(name, type);
        }

        public static bool operator ==(Context context, Context contextToCompare)
        {
            // Two nulls, or the same reference, count as equal before any member is touched.
            if (ReferenceEquals(context, contextToCompare))
            {
                return true;
            }
            if (context is null)
            {
                return false;
            }
            if (contextToCompare is null)
            {
                return false;
            }
            return context.Equals(contextToCompare);
        }

        public static bool operator !=(Context context, Context contextToCompare)
        {
            if (ReferenceEquals(context, contextToCompare))
            {
                return false;
            }
            if (context is null)
            {
                return true;
            }
            if (contextToCompare is null)
            {
                return true;
            }
            return !context.Equals(contextToCompare);
        }

        /// <summary>
        /// Determines whether the context to compare is equivalent to this instance. 
        /// </summary>
        /// <param name="obj">The context to compare</param>
        /// <returns>
        /// <code>true</code> if the contexts are equal; otherwise, <code>false</code>
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            return Equals((Context)obj);
        }

        /// <summary>
        /// Determines whether the specified context is equivalent to this instance.
        /// </summary>
        /// <param name="other">The context to compare</param>
        /// <returns><code>true</code> if the contexts are equal; otherwise, <code>false</code></returns>
        public bool Equals(Context other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Equality is decided by comparing the name and the type of both contexts.
            return string.Equals(this.Name, other.Name) && string.Equals(this.ContextType, other.ContextType);
        }

        public override int GetHashCode()
        {
            // Initialize turns null into the empty string, but the public setters can still store
            // null, which is hashed like the empty string.
            return (this.Name ?? string.Empty).GetHashCode() ^ (this.ContextType ?? string.Empty).GetHashCode();
        }

        private void Initialize(string name, string type)
        {
            // Whitespace-only values are normalised to the empty string, so a value of "  " and no
            // value compare as equal.
            this.Name = string.IsNullOrWhiteSpace(name) ? string.Empty : name;
            this.ContextType = string.IsNullOrWhiteSpace(type) ? string.Empty : type;
        }
    }
}
