using System;
using System.ComponentModel;
using Torderel.Framework.ServiceModel;

namespace Torderel.Framework.Windows.Forms.Visualizers {
  /// <summary>
  /// This type descriptor is used to provide an editor for the
  /// Service property of the WorkItem.
  /// </summary>
  internal class WorkItemTypeDescriptor : CustomTypeDescriptor {
    /// <summary>
    /// Initializes a new instance of the <see cref="WorkItemTypeDescriptor"></see> class.
    /// </summary>
    /// <param name="parent">The parent.</param>
    public WorkItemTypeDescriptor(ICustomTypeDescriptor parent) : base(parent) {
    }

    /// <summary>
    /// Returns an editor of the specified type.
    /// </summary>
    /// <param name="editorBaseType">A <see cref="T:System.Type"/> that represents the editor for this object.</param>
    /// <returns>
    /// An <see cref="T:System.Object"/> of the specified type that is the editor for this object, or null if the editor cannot be found.
    /// </returns>
    public override object GetEditor(Type editorBaseType) {
      // Returns a WorkItemEditor whatever editor base type is asked for.
      return new WorkItemEditor();
    }
  }

  /// <summary>
  /// Type Description Provider for the services collection on the WorkItem.
  /// </summary>
  internal class WorkItemTypeDescriptionProvider : TypeDescriptionProvider {
    /// <summary>
    /// Initializes a new instance of the <see cref="WorkItemTypeDescriptionProvider"></see> class.
    /// </summary>
    public WorkItemTypeDescriptionProvider() : base(TypeDescriptor.GetProvider(typeof(ServiceCollection))) {
    }

    /// <summary>
    /// Gets a custom type descriptor for the given type and object.
    /// </summary>
    /// <param name="objectType">The type of object for which to retrieve the type descriptor.</param>
    /// <param name="instance">An instance of the type. Can be null if no instance was passed to the <see cref="T:System.ComponentModel.TypeDescriptor"/>.</param>
    /// <returns>
    /// An <see cref="T:System.ComponentModel.ICustomTypeDescriptor"/> that can provide metadata for the type.
    /// </returns>
    public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance) {
      // Only the exact ServiceCollection type gets the custom descriptor. Every other type,
      // subclasses included, goes to the provider that was registered for ServiceCollection when
      // this one was constructed.
      if(objectType == typeof(ServiceCollection)) {
        return new WorkItemTypeDescriptor(base.GetTypeDescriptor(objectType, instance));
      }

      return base.GetTypeDescriptor(objectType, instance);
    }
  }
}
