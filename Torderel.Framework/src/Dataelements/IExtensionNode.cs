using System;
using System.Collections.ObjectModel;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// This interface provides information about extended and manufacturer-specific business elements.
    /// </summary>
    public interface IExtensionNode : ICopyable
    {
        /// <summary>
        /// Gets or sets the fully qualified name of the extension node.
        /// The special characters "*" or "X"
        /// and the underlines do not determine a meaning; this applies to both upper and lower case.
        /// Consequently, "projecttag_vb_app_layout_application", "project_vb_app_layout_application" and
        /// "project-vb-app-layout-application" are generally used in the same way.
        /// </summary>
        /// <value>
        /// The name of the extension node.
        /// </value>
        [CanBeNull]
        string FullyQualifiedName { get; set; }

        /// <summary>
        /// Gets or sets the content of the extension node.
        /// </summary>
        [CanBeNull]
        string Content { get; set; }

        /// <summary>
        /// Gets the sync root of the collection of the extension node's attributes.
        /// </summary>
        /// <value>
        /// An <see cref="Object"/> which may be used for synchronization.
        /// </value>
        [Obsolete(@"Please do not use this sync root anymore. Accessing the property AttributeNames now always returns a copy of the original list of attributes.")]
        object SyncRootAttributes { get; }

        /// <summary>
        /// Gets a read-only list of the attributes of this extension node.
        /// </summary>
        /// <value>
        /// An empty list or a list with the names of the stored attributes. Never returns null.
        /// </value>
        [NotNull]
        ReadOnlyCollection<string> AttributeNames { get; }

        /// <summary>
        /// Adds an attribute to this extension node.
        /// </summary>
        /// <param name="name">
        /// The name of the attribute to add. Must not be null or empty.
        /// </param>
        /// <param name="attributeValue">
        /// The value of the attribute to add.
        /// </param>
        [ContractAnnotation("name:null => halt")]
        void AddNewAttribute([NotNull] string name, string attributeValue);

        /// <summary>
        /// Determines whether this extension node contains the specified attribute.
        /// </summary>
        /// <param name="name">
        /// The name of the attribute to check. Must not be null or empty.
        /// </param>
        /// <returns>
        /// True if the extension node contains the specified attribute, otherwise false.
        /// </returns>
        [Pure]
        [ContractAnnotation("name:null => halt")]
        bool ContainsAttribute([NotNull] string name);

        /// <summary>
        /// Returns the attribute with the specified name if existent, otherwise an exception will be thrown.
        /// </summary>
        /// <param name="name">
        /// The name of the attribute to check. Must not be null or empty.
        /// </param>
        /// <returns>
        /// The attribute value of the specified name or null if such an attribute is not stored in this extension node.
        /// </returns>
        [Pure]
        [CanBeNull]
        [ContractAnnotation("name:null => halt")]
        string GetAttributeValue([NotNull] string name);

        /// <summary>
        /// Deletes the specified pair of name and value from the dictionary.
        /// </summary>
        /// <param name="name">
        /// The name of the specified pair.
        /// </param>
        [ContractAnnotation("name:null => halt")]
        void DeleteAttribute(string name);

        /// <summary>
        /// Deletes all pairs of values and names from the dictionary of attribute values.
        /// </summary>
        void DeleteAllAttributes();
    }
}
