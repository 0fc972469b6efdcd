using System;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Security.DataObjectLocking;

namespace Torderel.Framework.Security.Authorization
{
  /// <summary>
  /// A helper class for generally related data as well as request specific information.
  /// For more information see the Authorization Service client and service implementation specification.
  /// </summary>
  public class ResourceInfo
  {
    /// <summary>
    /// Stays null unless set explicitly; the getter below may still derive a value from the
    /// descriptor and component id.
    /// </summary>
    private Uri resourceIdentifier;

    /// <summary>
    /// Initializes a new instance of <see cref="ResourceInfo" />.
    /// </summary>
    public ResourceInfo()
    {
      // These defaults describe a detailed request for one component in the user scope; the
      // factory methods below override only the fields they need.
      ApplicationScope = false;
      ComponentId = string.Empty;
      GetAuthorizationEntryDictionary = false;
    }

    /// <summary>
    /// Gets or sets the component identifier of the authorization entry in question.
    /// </summary>
    /// <value>Optional when it is included in a resource string.</value>
    public string ComponentId { get; set; }

    /// <summary>
    /// Gets or sets the data version used, if needed.  May not be null or empty depending on the <see cref="FrameworkAuthorizationProperty" /> in queston.
    /// </summary>
    public string DataVersion { get; set; }

    /// <summary>
    /// Gets or sets the required component version, if needed.  May not be null or empty depending on the <see cref="FrameworkAuthorizationProperty" /> in queston.
    /// </summary>
    public string ComponentVersion { get; set; }

    /// <summary>
    /// Gets or sets the data descriptor to be used, if needed.  May not be null when the descriptor is needed for the <see cref="FrameworkAuthorizationProperty" /> in question.
    /// </summary>
    public DescriptorBase DataDescriptor { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the authorization entry is to be retrieve in the application scope (or the user scope).
    /// </summary>
    /// <value>True if in the application scope - otherwise in the user scope.</value>
    public bool ApplicationScope { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the authorization entry dictionary is requested.
    /// </summary>
    /// <value>True if the dictionary is requested - otherwise the authorization is to be requested in detail.</value>
    public bool GetAuthorizationEntryDictionary { get; set; }

    /// <summary>
    /// Gets or sets all consultant client entries for this component ids.
    /// </summary>
    /// <value>
    /// Optional: The value cannot be <c>null</c> - but may be <c>empty</c>.
    /// </value>
    public IList<string> GetAllConsultantClientEntriesForThisComponentIds { get; set; }

    /// <summary>
    /// Gets or sets the resource identifier to be used, if needed.  Only needed when the component id is left blank or empty and a otherwise complete descriptor is not used.
    /// </summary>
    public Uri ResourceIdentifier
    {
      get
      {
        if (resourceIdentifier == null && DataDescriptor != null && ComponentId != null) {
          // Derived on every read and never cached, so changing DataDescriptor or ComponentId
          // later changes the returned URI; an empty ComponentId still passes this check.
          return NukoHelper.GenerateResourceUriFromRole(DataDescriptor.Role, ComponentId);
        }

        // An explicitly set identifier always wins over the derived one, even when a descriptor is
        // present.
        return resourceIdentifier;
      }

      // Setting null switches the getter back to deriving the URI when a descriptor and component
      // id are available.
      set { resourceIdentifier = value; }
    }

    /// <summary>
    /// Gets or sets the resource context enumeration.
    /// </summary>
    public IEnumerable<string> ResourceContext { get; set; }

    /// <summary>
    /// Create a <see cref="ResourceInfo" /> filled with the properties necessary to request a list of authorization entries.
    /// </summary>
    /// <param name="applicationScope">A value indicating whether the authorization entry is to be retrieve in the application scope (or the user scope).</param>
    /// <returns>A <see cref="ResourceInfo" /> instance with the appropriate properties.</returns>
    [NotNull]
    public static ResourceInfo CreateResourceInfoForListOfAuthorizationEntriesRequest(bool applicationScope)
    {
      return new ResourceInfo { ApplicationScope = applicationScope, GetAuthorizationEntryDictionary = false };
    }

    /// <summary>
    /// Create a <see cref="ResourceInfo" /> filled with the properties necessary to request a list of authorization entries.
    /// </summary>
    /// <param name="componentId">A component id or an empty string.</param>
    /// <returns>
    /// A <see cref="ResourceInfo" /> instance with the appropriate properties.
    /// Will return <see cref="ResourceInfo" /> <c>with ComponentId = string.Empty</c> if the parameter <paramref name="componentId" /> is <c>null</c> or <c>empty</c>.
    /// </returns>
    [NotNull]
    public static ResourceInfo CreateResourceInfoForListOfAuthorizationEntriesRequest(string componentId)
    {
      // Whitespace-only input is treated like null, so the request never carries a blank but
      // non-empty component id.
      return new ResourceInfo { ComponentId = string.IsNullOrWhiteSpace(componentId) ? string.Empty : componentId, ApplicationScope = false, GetAuthorizationEntryDictionary = false };
    }

    /// <summary>
    /// Create a <see cref="ResourceInfo" /> filled with the properties necessary to request a dictionary of authorization entries.
    /// </summary>
    /// <returns>A <see cref="ResourceInfo" /> instance with the appropriate properties.</returns>
    [NotNull]
    public static ResourceInfo CreateResourceInfoForDictionaryOfAuthorizationEntriesRequest()
    {
      // Only the dictionary flag separates this from the list request with an empty component id.
      return new ResourceInfo { ComponentId = string.Empty, ApplicationScope = false, GetAuthorizationEntryDictionary = true };
    }

    /// <summary>
    /// Create a <see cref="ResourceInfo" /> filled with the properties necessary to request the authorization entry for this application.
    /// </summary>
    /// <param name="componentId">A component id.</param>
    /// <returns>A <see cref="ResourceInfo" /> instance with the appropriate properties.</returns>
    [NotNull]
    public static ResourceInfo CreateResourceInfoForApplicationRequest(string componentId)
    {
      // ComponentId is passed through unchecked here, so null stays null and the getter will not
      // derive a resource URI from it.
      return new ResourceInfo { ApplicationScope = true, ComponentId = componentId };
    }

    /// <summary>
    /// Create a <see cref="ResourceInfo" /> filled with the properties necessary to request non-ordinal authorization entries.
    /// </summary>
    /// <param name="componentId">A component id.</param>
    /// <param name="resourceIdentifier">A resource identifier which is solely used to determine the component id if needed.</param>
    /// <param name="applicationScope">A value indicating whether the authorization entry is to be retrieve in the application scope (or the user scope).</param>
    /// <returns>A <see cref="ResourceInfo" /> instance with the appropriate properties.</returns>
    [NotNull]
    public static ResourceInfo CreateResourceInfoForNonOrdinalResourceRequest(string componentId, Uri resourceIdentifier, bool applicationScope = false)
    {
      // The field initializers run in order, so the resource identifier is assigned before
      // ComponentId; the setter only stores the value, so the order has no effect.
      return new ResourceInfo { ApplicationScope = applicationScope, ResourceIdentifier = resourceIdentifier, ComponentId = componentId };
    }

    /// <summary>
    /// Create a <see cref="ResourceInfo" /> filled with the properties necessary to request ordinal authorization entries.
    /// </summary>
    /// <param name="componentId">A component id.</param>
    /// <param name="resourceIdentifier">A resource identifier which is solely used to determine the component id if needed.</param>
    /// <param name="descriptor">An appropriate descriptor.</param>
    /// <param name="dataVersion">The data version.</param>
    /// <returns>A <see cref="ResourceInfo" /> instance with the appropriate properties.</returns>
    [NotNull]
    public static ResourceInfo CreateResourceInfoForOrdinalResourceRequest(string componentId, Uri resourceIdentifier, DescriptorBase descriptor, string dataVersion = null)
    {
      // A blank dataVersion is normalized to an empty string rather than left null.
      return new ResourceInfo { ApplicationScope = false, ResourceIdentifier = resourceIdentifier, ComponentId = componentId, DataDescriptor = descriptor, DataVersion = string.IsNullOrWhiteSpace(dataVersion) ? string.Empty : dataVersion };
    }

    /// <summary>
    /// Create a <see cref="ResourceInfo" /> filled with the properties necessary to request a list of authorization entries that are defined for this consultant client
    /// </summary>
    /// <param name="componentIds">A component id or an empty string.</param>
    /// <returns>
    /// A <see cref="ResourceInfo" /> instance with the appropriate properties.
    /// Will return <see cref="ResourceInfo" /> <c>with GetAllConsultantClientEntriesForThisComponentId = componentIds</c>.
    /// </returns>
    [NotNull]
    public static ResourceInfo CreateResourceInfoForGetAllConsultantClientEntries(IList<string> componentIds)
    {
      // The list is copied, so later changes to the caller's list do not affect the request; a
      // null argument makes the List constructor throw ArgumentNullException.
      return new ResourceInfo { GetAllConsultantClientEntriesForThisComponentIds = new List<string>(componentIds) };
    }

    /// <summary>
    /// Checks, if the passed ComponentId is part of the ResourceIdentifier.
    /// If so, a new ResourceIdentifier is generated with the ComponentId deleted.
    /// </summary>
    public void CheckComponentIdInResourceIdentifier()
    {
      // no resource identifier
      if (resourceIdentifier == null) {
        // Reads the backing field, not the property, so a URI derived from the descriptor is never
        // rewritten here.
        return;
      }

      // check if a ComponentId "Resource" is in the resource identifier
      if (NukoHelper.GetComponentIdFromSegmentedResourceIdentifier(resourceIdentifier.Segments).Equals("Resource")) {
        // Reads the property; because the field is non-null at this point, the property returns
        // the same stored URI.
        var newRole = NukoHelper.GenerateRoleFromResourceUri(ResourceIdentifier);
        // Replaces the placeholder segment with the actual ComponentId by regenerating the URI
        // from its role.
        resourceIdentifier = NukoHelper.GenerateResourceUriFromRole(newRole, ComponentId);
      }
    }
  }
}
