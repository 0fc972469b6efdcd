using System;
using System.Collections.ObjectModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// This interface provides information about the dataelement, a container for various technical datatypes of a dataelement, such as Allowed-Characters and the dataelement's replacements and extension nodes.
    /// </summary>
    public interface IDataelement : ICopyable
    {
        #region Properties

        /// <summary>
        /// Gets the sync root of the collection of the dataelement's extension nodes.
        /// </summary>
        /// <value>
        /// An <see cref="Object"/> which may be used for synchronizing its access.
        /// </value>
        [NotNull]
        object SyncRootExtensionNodes { get; }

        /// <summary>
        /// Gets the sync root of the collection of the dataelement's replacements.
        /// </summary>
        /// <value>
        /// An <see cref="Object"/> which may be used for synchronizing its access.
        /// </value>
        [NotNull]
        object SyncRootReplacements { get; }

        // Doc section: bwmeta0
        /// <summary>
        /// Gets or sets the DE-ID assigned to the dataelement.
        /// </summary>
        /// <value>
        /// The DE-ID with which this dataelement is defined in the project inventory.
        /// Note that the DE-ID is always a positive number an will never be zero.
        /// </value>
        int ProjectDeid { get; set; }
        // Doc section: bwmeta0

        // Doc section: bwmeta1
        /// <summary>
        /// Gets or sets the shortname of the dataelement.
        /// </summary>
        /// <value>
        /// The shortname of the dataelement.
        /// </value>
        string Shortname { get; set; }
        // Doc section: bwmeta1

        // Doc section: bwmeta2
        /// <summary>
        /// Gets or sets the status of the dataelement.
        /// </summary>
        /// <value>
        /// The status of the dataelement.
        /// </value>
        Statuses Status { get; set; }
        // Doc section: bwmeta2

        // Doc section: bwmeta3
        /// <summary>
        /// Gets or sets the DE-ID assigned to the dataelement by the central dataelement administration.
        /// </summary>
        /// <value>
        /// The DE-ID assigned to the dataelement by the central dataelement administration or null if the dataelement is not defined there.
        /// Note that the DE-ID is always a positive number an will never be zero.
        /// </value>
        int? CentralDeid { get; set; }
        // Doc section: bwmeta3

        // Doc section: bwmeta4
        /// <summary>
        /// Gets or sets a value that indicates whether the project has guardianship over this dataelement.
        /// </summary>
        /// <value>
        /// True if the value of this property equals true, otherwise false.
        /// </value>
        bool Responsible { get; set; }
        // Doc section: bwmeta4

        // Doc section: bwmeta5
        /// <summary>
        /// Gets or sets the version of the dataelement.
        /// </summary>
        /// <value>
        /// The version of the dataelement.
        /// </value>
        string Version { get; set; }
        // Doc section: bwmeta5

        // Doc section: bwmeta6
        /// <summary>
        /// Gets or sets the purpose of introduction of the dataelement.
        /// </summary>
        /// <value>
        /// An instance of <see cref="PurposesOfIntroduction"/> or null if the purpose of the dataelement is unknown.
        /// </value>
        PurposesOfIntroduction? PurposeOfIntroduction { get; set; }
        // Doc section: bwmeta6

        // Doc section: bwmeta7
        /// <summary>
        /// Gets or sets the long name of the dataelement.
        /// </summary>
        /// <value>
        /// The long name of the dataelement.
        /// </value>
        string Longname { get; set; }
        // Doc section: bwmeta7

        // Doc section: bwmeta8
        /// <summary>
        /// Gets or sets the English long name of the dataelement.
        /// </summary>
        /// <value>
        /// The English long name of the dataelement.
        /// </value>
        string EnglishLongname { get; set; }
        // Doc section: bwmeta8

        // Doc section: bwmeta9
        /// <summary>
        /// Gets or sets the description of the dataelement.
        /// </summary>
        /// <value>
        /// The description of the dataelement.
        /// </value>
        string Description { get; set; }
        // Doc section: bwmeta9

        // Doc section: bwmeta10
        /// <summary>
        /// Gets or sets the description of version of the dataelement.
        /// </summary>
        /// <value>
        /// The description of version of the dataelement.
        /// </value>
        string DescriptionOfVersion { get; set; }
        // Doc section: bwmeta10

        // Doc section: bwmeta11
        /// <summary>
        /// Gets or sets the datatype of the dataelement.
        /// </summary>
        /// <value>
        /// An instance of <see cref="BusinessDatatypes"/> or null if the datatype is unknown.
        /// </value>
        BusinessDatatypes BusinessDatatype { get; set; }
        // Doc section: bwmeta11

        // Doc section: bwmeta12
        /// <summary>
        /// Gets or sets the length of the dataelement.
        /// </summary>
        /// <value>
        /// An instance of <see cref="BusinessLength"/> or null if the length is unknown.
        /// </value>
        BusinessLength BusinessLength { get; set; }
        // Doc section: bwmeta12

        // Doc section: bwmeta13
        /// <summary>
        /// Gets or sets the format of the dataelement.
        /// </summary>
        /// <value>
        /// An instance of <see cref="BusinessFormats"/> or null if the format is unknown.
        /// </value>
        BusinessFormats? BusinessFormat { get; set; }
        // Doc section: bwmeta13

        // Doc section: bwmeta14
        /// <summary>
        /// Gets or sets the value range or exemplars that are given for the dataelement.
        /// </summary>
        /// <value>
        /// The value range or the exemplars as a string with the possible values separated by a space character or null if no value range or exemplars are known.
        /// </value>
        string ValueRangeElementsBusinessFormatString { get; set; }
        // Doc section: bwmeta14

        // Doc section: bwmeta15
        /// <summary>
        /// Gets or sets the description of value range that is given for the dataelement.
        /// </summary>
        /// <value>
        /// The description of the value range or null if no value range is known.
        /// </value>
        string DescriptionOfValueRange { get; set; }
        // Doc section: bwmeta15

        // Doc section: bwmeta16
        /// <summary>
        /// Gets or sets the type of the dataelement.
        /// </summary>
        /// <value>
        /// An instance of <see cref="DataelementTypes"/> or null if the type of the dataelement is unknown.
        /// </value>
        DataelementTypes DataelementType { get; set; }
        // Doc section: bwmeta16

        /// <summary>
        /// Gets a read-only list of replacements of this dataelement.
        /// </summary>
        /// <value>
        /// An empty list or a list with the replacements. Never returns null.
        /// </value>
        [NotNull]
        ReadOnlyCollection<IReplacement> Replacements { get; }

        /// <summary>
        /// Gets a value that indicates whether this dataelement has any replacements.
        /// </summary>
        /// <value>
        /// True if the dataelement has replacements, otherwise false.
        /// </value>
        bool HasReplacements { get; }

        /// <summary>
        /// Gets a read-only list of extension nodes of this dataelement.
        /// </summary>
        /// <value>
        /// An empty list or a list with the extension nodes. Never returns null.
        /// </value>
        [NotNull]
        ReadOnlyCollection<IExtensionNode> ExtensionNodes { get; }

        /// <summary>
        /// Gets a value that indicates whether this dataelement has any extension nodes.
        /// </summary>
        /// <value>
        /// True if the dataelement has extension nodes, otherwise false.
        /// </value>
        bool HasExtensionNodes { get; }

        /// <summary>
        /// Gets a value that indicates whether the value range elements can be treated as exemplars or not.
        // Doc section: bwmeta17
        /// </summary>
        /// <value>
        /// Determines if the dataelement has exemplars (i.e discrete values that can be selected for this dataelement). False if the dataelement has a value range that cannot be enumerated or has no value range elements.
        /// </value>
        bool ValueRangeElementsCanBeTreatedAsValues { get; }
        // Doc section: bwmeta17

        /// <summary>
        /// Gets the Microsoft .NET Framework type of the dataelement.
        /// </summary>
        /// <value>
        /// The Microsoft .NET Framework type of the dataelement.
        /// </value>
        Type DotNetFrameworkType { get; }

        /// <summary>
        /// Returns a common extension node with the specified name or null if such a node is not stored in the dataelement.
        /// </summary>
        /// <param name="commonExtensionNodeName">
        /// A name of involved common extension node.
        /// </param>
        /// <value>
        /// A common extension node with the specified name or null if such a node is not stored in the dataelement.
        /// </value>
        string this[CommonExtensionNodeNames commonExtensionNodeName] { get; }

        /// <summary>
        /// Gets a read-only list of the value range elements of this dataelement.
        /// </summary>
        /// <value>
        /// An empty list or a list with the value range elements. Never returns null.
        /// </value>
        [NotNull]
        ReadOnlyCollection<object> ValueRangeElements { get; }

        /// <summary>
        /// Gets the inventory that contains this dataelement.
        /// </summary>
        /// <value>
        /// The inventory that contains this dataelement.
        /// </value>
        IProjectInventory ProjectInventory { get; set; }
        /// <summary>
        /// Unlike the collection properties above, this carries no NotNull annotation, so callers
        /// should be prepared for null. It is read-only on this contract, so it cannot be changed
        /// through IDataelement; any value comes from the implementing type. The interface summary
        /// lists Allowed-Characters among the technical datatypes the dataelement holds. Nothing
        /// here fixes its format, so callers should not assume one.
        /// </summary>
        string AllowedCharacters { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Adds an extension node to this dataelement.
        /// </summary>
        /// <param name="extensionNode">
        /// The extension node to be added to this dataelement. Must not be null.
        /// </param>
        /// <exception cref="InvalidOperationException">
        /// The <see cref="ProjectInventory"/> of <paramref name="extensionNode"/> is not yet set.
        /// </exception>
        [ContractAnnotation("extensionNode:null => halt")]
        void AddExtensionNode([NotNull] IExtensionNode extensionNode);

        /// <summary>
        /// Creates a new extension node and adds it to the dataelement.
        /// </summary>
        /// <param name="fullyQualifiedName">
        /// The name of the new extension node. Must not be null or empty.
        /// </param>
        /// <param name="content">
        /// The content of the new extension node.
        /// </param>
        /// <returns>
        /// The new <see cref="IExtensionNode"/> instance.
        /// </returns>
        [NotNull]
        [ContractAnnotation("fullyQualifiedName:null => halt")]
        IExtensionNode AddNewExtensionNode(string fullyQualifiedName, string content);

        /// <summary>
        /// Determines whether this dataelement contains any extension nodes with the specified name.
        /// </summary>
        /// <param name="fullyQualifiedName">
        /// The name of the extension nodes to check. Must not be null or empty.
        /// </param>
        /// <returns>
        /// True if the dataelement contains at least one extension node with the specified name, otherwise false.
        /// </returns>
        [Pure]
        [ContractAnnotation("fullyQualifiedName:null => halt")]
        bool ContainsExtensionNodes(string fullyQualifiedName);

        /// <summary>
        /// Returns a list of extension nodes with the specified name.
        /// </summary>
        /// <param name="fullyQualifiedName">
        /// The name of the extension nodes to return. Must not be null or empty.
        /// </param>
        /// <returns>
        /// A list of extension nodes with the specified name. Never returns null.
        /// </returns>
        [Pure]
        [NotNull]
        [ContractAnnotation("fullyQualifiedName:null => halt")]
        ReadOnlyCollection<IExtensionNode> GetExtensionNodes(string fullyQualifiedName);

        /// <summary>
        /// Tries to return a list of extension nodes with the specified name.
        /// </summary>
        /// <param name="fullyQualifiedName">
        /// The name of the extension nodes to return. Must not be null or empty.
        /// </param>
        /// <returns>
        /// A list of extension nodes with the specified name or null if there is no extension node with this name.
        /// </returns>
        [CanBeNull]
        [ContractAnnotation("fullyQualifiedName:null => null;")]
        ReadOnlyCollection<IExtensionNode> TryGetExtensionNodes(string fullyQualifiedName);

        /// <summary>
        /// Determines whether this dataelement contains a common extension node with the specified name.
        /// </summary>
        /// <param name="commonExtensionNodeName">
        /// The name of the common extension node to check.
        /// </param>
        /// <returns>
        /// True if the dataelement contains an extension node with the specified name, otherwise false.
        /// </returns>
        [Pure]
        bool ContainsCommonExtensionNode(CommonExtensionNodeNames commonExtensionNodeName);

        /// <summary>
        /// Returns the content of the common extension node with the specified name or null if such a node does not exist in this dataelement or is empty.
        /// </summary>
        /// <param name="commonExtensionNodeName">
        /// The name of the involved common extension node to retrieve the content from.
        /// </param>
        /// <returns>
        /// The content of the common extension node with the specified name or null if such a node does not exist in this dataelement or is empty.
        /// </returns>
        [Pure]
        [CanBeNull]
        string GetCommonExtensionNodeContent(CommonExtensionNodeNames commonExtensionNodeName);

        /// <summary>
        /// Tries to return the content of the common extension node with the specified name or null if such a node does not exist in this dataelement.
        /// </summary>
        /// <param name="commonExtensionNodeName">
        /// The name of the involved common extension node to retrieve the content from.
        /// </param>
        /// <returns>
        /// The content of the common extension node with the specified name or null if such a node does not exist in this dataelement.
        /// </returns>
        [Pure]
        [CanBeNull]
        string TryGetCommonExtensionNodeContent(CommonExtensionNodeNames commonExtensionNodeName);

        /// <summary>
        /// Removes the the specified extension node from the dataelement.
        /// </summary>
        /// <param name="extensionNode">
        /// The extension node to remove. Must not be null.
        /// </param>
        [ContractAnnotation("extensionNode:null => halt")]
        void RemoveExtensionNode([NotNull] IExtensionNode extensionNode);

        /// <summary>
        /// Removes all extension nodes with the specified name.
        /// </summary>
        /// <param name="fullyQualifiedName">
        /// The name of the extension nodes to remove. Must not be null or empty.
        /// </param>
        /// <returns>
        /// The number of extension nodes that was removed from the dataelement.
        /// </returns>
        [ContractAnnotation("fullyQualifiedName:null => halt")]
        int RemoveExtensionNodes([NotNull] string fullyQualifiedName);

        /// <summary>
        /// Removes all extension nodes in the dataelement.
        /// </summary>
        void RemoveAllExtensionNodes();

        /// <summary>
        /// Adds a new technical datatype with the specified values to the collection of stored technical datatypes.
        /// </summary>
        /// <param name="destinationSystem">
        /// A <see cref="DestinationSystems"/> value for which the technical datatype should be added.
        /// </param>
        /// <param name="name">
        /// A technical type name used by the corresponding destination system. Must not be null or empty.
        /// </param>
        /// <param name="length">
        /// The size of the technical elements used by the corresponding destination system if applicable, otherwise null.
        /// </param>
        /// <param name="generated">
        /// A value indicating whether this datatype is generated or still maintained in the project.
        /// </param>
        [ContractAnnotation("name:null => halt")]
        void AddNewTechnicalDatatype(DestinationSystems destinationSystem, [NotNull] string name, string length, bool generated);

        /// <summary>
        /// Returns a value that indicated whether this dataelement contains a technical datatype for the specified destination system.
        /// </summary>
        /// <param name="destinationSystem">
        /// A <see cref="DestinationSystems"/> value for the technical datatype to check.
        /// </param>
        /// <returns>
        /// True if the dataelement contains a technical datatype for the specified datastination system, otherwise false.
        /// </returns>
        [Pure]
        bool ContainsTechnicalDatatype(DestinationSystems destinationSystem);

        /// <summary>
        /// Returns the technical datatype of the specified destination system.
        /// </summary>
        /// <param name="destinationSystem">
        /// A <see cref="DestinationSystems"/> value for the technical datatype to retrieve.
        /// </param>
        /// <returns>
        /// The technical datatype of the specified destination system.
        /// </returns>
        [Pure]
        [NotNull]
        ITechnicalDatatype GetTechnicalDatatype(DestinationSystems destinationSystem);

        /// <summary>
        /// Tries to return the technical datatype of the specified destination system.
        /// </summary>
        /// <param name="destinationSystem">
        /// A <see cref="DestinationSystems"/> value for the technical datatype to retrieve.
        /// </param>
        /// <returns>
        /// The technical datatype of the specified destination system or null if this dataelement does not contains a corresponding entry.
        /// </returns>
        [Pure]
        [CanBeNull]
        ITechnicalDatatype TryGetTechnicalDatatype(DestinationSystems destinationSystem);

        /// <summary>
        /// Updates the technical datatype with the specified values if existent, otherwise an exception will be thrown.
        /// </summary>
        /// <param name="destinationSystem">
        /// A <see cref="DestinationSystems"/> value for the technical datatype to update.
        /// </param>
        /// <param name="name">
        /// A technical type name used by the corresponding destination system. Must not be null or empty.
        /// </param>
        /// <param name="length">
        /// The size of the technical elements used by the corresponding destination system if applicable, otherwise null.
        /// </param>
        /// <param name="generated">
        /// A value indicating whether this datatype is generated by a DESL or maintained by a librarian in the i3 VB software.
        /// </param>
        [ContractAnnotation("name:null => halt")]
        void UpdateTechnicalDatatype(DestinationSystems destinationSystem, [NotNull] string name, string length, bool generated);

        /// <summary>
        /// Deletes the technical datatype of the specified destination system.
        /// </summary>
        /// <param name="destinationSystem">
        /// A <see cref="DestinationSystems"/> value for the technical datatype to delete.
        /// </param>
        void DeleteTechnicalDatatype(DestinationSystems destinationSystem);

        /// <summary>
        /// Adds a replacement to this dataelement.
        /// </summary>
        /// <param name="replacement">
        /// The replacement to be added to this dataelement. Must not be null.
        /// </param>
        /// <exception cref="InvalidOperationException">
        /// The <see cref="ProjectInventory"/> of <paramref name="replacement"/> is not yet set.
        /// </exception>
        [ContractAnnotation("replacement:null => halt")]
        void AddReplacement([NotNull] IReplacement replacement);

        /// <summary>
        /// Creates a new replacement, sets the <see cref="IReplacement.ProjectInventory"/> property on it with this dataelement and ads it to the dataelement.
        /// </summary>
        /// <param name="replacementType">
        /// A <see cref="ReplacementTypes"/> constant that is created for the replacement.
        /// </param>
        /// <param name="internalCriteriaGroupName">
        /// The group name for the defined criterium. Must not be null or empty.
        /// </param>
        /// <param name="internalCriteriumName">
        /// The name of the defined criterium. Must not be null or empty.
        /// </param>
        /// <param name="referencedProjectDeid">
        /// The dataelement-ID from the project inventory of the replacement.
        /// </param>
        /// <returns>
        /// The new instance of <see cref="IReplacement"/>.
        /// </returns>
        [ContractAnnotation("internalCriteriaGroupName:null => halt; internalCriteriumName:null => halt")]
        IReplacement AddNewReplacement(ReplacementTypes replacementType, [NotNull] string internalCriteriaGroupName, [NotNull] string internalCriteriumName, int referencedProjectDeid);

        /// <summary>
        /// Determines whether the specified replacement is stored in this dataelement.
        /// </summary>
        /// <param name="replacementType">
        /// A <see cref="ReplacementTypes"/> constant of the replacement to check.
        /// </param>
        /// <param name="internalCriteriaGroupName">
        /// The group name of the defined criterium of the replacement to look for.
        /// </param>
        /// <param name="internalCriteriumName">
        /// The name of the defined criterium of the replacement to look for.
        /// </param>
        /// <returns>
        /// True if the specified replacement is stored in this dataelement, otherwise false.
        /// </returns>
        [Pure]
        [ContractAnnotation("internalCriteriaGroupName:null => halt; internalCriteriumName:null => halt")]
        bool ContainsReplacement(ReplacementTypes replacementType, [NotNull] string internalCriteriaGroupName, [NotNull] string internalCriteriumName);

        /// <summary>
        /// Returns the replacement that matches the specified group name and criterium name if existent, otherwise an exception will be thrown.
        /// </summary>
        /// <param name="replacementType">
        /// A <see cref="ReplacementTypes"/> constant for the replacement to retrieve.
        /// </param>
        /// <param name="internalCriteriaGroupName">
        /// The group name of the defined criterium of the replacement to retrieve.
        /// </param>
        /// <param name="internalCriteriumName">
        /// The name of the defined criterium of the replacement to retrieve.
        /// </param>
        /// <returns>
        /// The replacement of the specified group and criterium.
        /// </returns>
        [NotNull]
        [ContractAnnotation("internalCriteriaGroupName:null => halt; internalCriteriumName:null => halt")]
        IReplacement GetReplacement(ReplacementTypes replacementType, [NotNull] string internalCriteriaGroupName, [NotNull] string internalCriteriumName);

        /// <summary>
        /// Returns the replacement that matches the specified group name and criterium name if existent.
        /// </summary>
        /// <param name="replacementType">
        /// A <see cref="ReplacementTypes"/> constant of the replacement to retrieve.
        /// </param>
        /// <param name="internalCriteriaGroupName">
        /// The group name of the defined criterium of the replacement to retrieve.
        /// </param>
        /// <param name="internalCriteriumName">
        /// The name of the defined criterium of the replacement to retrieve.
        /// </param>
        /// <returns>
        /// The replacement of the specified group and criterium or null if such a replacement is not stored in this dataelement.
        /// </returns>
        [CanBeNull]
        [ContractAnnotation("internalCriteriaGroupName:null => null; internalCriteriumName:null => null")]
        IReplacement TryGetReplacement(ReplacementTypes replacementType, string internalCriteriaGroupName, string internalCriteriumName);

        /// <summary>
        /// Removes the replacement with the specified group name and criterium name if existent, otherwise an exception will be thrown.
        /// </summary>
        /// <param name="replacementType">
        /// A <see cref="ReplacementTypes"/> constant of the replacement to remove.
        /// </param>
        /// <param name="internalCriteriaGroupName">
        /// The group name of the replacement to remove.
        /// </param>
        /// <param name="internalCriteriumName">
        /// The name of the criterium of the replacement to remove.
        /// </param>
        [ContractAnnotation("internalCriteriaGroupName:null => halt; internalCriteriumName:null => halt")]
        void RemoveReplacement(ReplacementTypes replacementType, [NotNull] string internalCriteriaGroupName, [NotNull] string internalCriteriumName);

        /// <summary>
        /// Removes all replacements.
        /// </summary>
        void RemoveAllReplacements();

        /// <summary>
        /// Determines whether the national dataelement replacement with the specified nation is stored in this dataelement.
        /// </summary>
        /// <param name="nationName">
        /// The name of the nation of the calculated replacement to check. Must not be null or empty.
        /// </param>
        /// <returns>
        /// True if this dataelement contains a national dataelement replacement with the specified nation, otherwise false.
        /// </returns>
        [Pure]
        [ContractAnnotation("nationName:null => halt")]
        bool ContainsReplacementToNationalDE([NotNull] string nationName);

        /// <summary>
        /// Returns the national dataelement replacement that matches the specified nation if existent, otherwise an exception will be thrown.
        /// </summary>
        /// <param name="nationName">
        /// The name of the nation of the calculated replacement to retrieve. Must not be null or empty.
        /// </param>
        /// <returns>
        /// The national dataelement replacement of the specified nation.
        /// </returns>
        [NotNull]
        [ContractAnnotation("nationName:null => halt")]
        IReplacement GetReplacementToNationalDE([NotNull] string nationName);

        /// <summary>
        /// Returns the national dataelement replacement that matches the specified nation if existent.
        /// </summary>
        /// <param name="nationName">
        /// The name of the nation of the calculated replacement to retrieve. Must not be null or empty.
        /// </param>
        /// <returns>
        /// The national dataelement replacement of the specified nation or null if such a replacement is not stored in this dataelement.
        /// </returns>
        [CanBeNull]
        [ContractAnnotation("nationName:null => null")]
        IReplacement TryGetReplacementToNationalDE(string nationName);
        // Doc section: bwmeta18
        // Doc section: bwmeta19
        /// <summary>
        /// Determines whether the international dataelement replacement with the specified scope of validity is stored in this dataelement.
        /// </summary>
        /// <param name="nationName">
        /// The name of the scope of validity of the calculated replacement to check. Must not be null or empty.
        /// </param>
        /// <returns>
        /// True if this dataelement contains an international dataelement replacement with the specified scope of validity, otherwise false.
        /// </returns>
        [Pure]
        [ContractAnnotation("nationName:null => halt")]
        bool ContainsReplacementToInternationalDE([NotNull] string nationName);
        // Doc section: bwmeta19

        // Doc section: bwmeta20
        /// <summary>
        /// Returns the international dataelement replacement that matches the specified scope of validity if existent, otherwise an exception will be thrown.
        /// </summary>
        /// <param name="nationName">
        /// The name of the scope of validity of the calculated replacement to retrieve. Must not be null or empty.
        /// </param>
        /// <returns>
        /// The international dataelement replacement of the specified scope of validity.
        /// </returns>
        [NotNull]
        [ContractAnnotation("nationName:null => halt")]
        IReplacement GetReplacementToInternationalDE([NotNull] string nationName);
        // Doc section: bwmeta20

        // Doc section: bwmeta21
        /// <summary>
        /// Returns the international dataelement replacement that matches the specified scope of validity if existent.
        /// </summary>
        /// <param name="nationName">
        /// The name of the scope of validity of the calculated replacement to retrieve. Must not be null or empty.
        /// </param>
        /// <returns>
        /// The international dataelement replacement of the specified scope of validity or null if such a replacement is not stored in this dataelement.
        /// </returns>
        [CanBeNull]
        [ContractAnnotation("nationName:null => null")]
        IReplacement TryGetReplacementToInternationalDE(string nationName);
        // Doc section: bwmeta21

        /// <summary>
        /// Determines whether a value is a part of this dataelement's value range.
        /// </summary>
        /// <param name="value">An explicit value of an exemplar to be validated in this dataelement's value range.</param>
        /// <returns>
        /// True if this dataelement's value range contains the specified exemplar, otherwise false. This includes if this dataelement has no exemplar.
        /// </returns>
        /// <exception cref="NotSupportedException">This dataelement does not have an exemplar.</exception>
        ValueVerificationResult IsPartOfValueRange(object value);

        #endregion
    }
}
