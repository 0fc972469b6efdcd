using System;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes
{
  /// <summary>
  /// This Attribute is used to set an alias key for a BusinessSubject.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  [BaseTypeRequired(typeof(BusinessSubject))]
  public class BusinessSubjectAttribute : TypeCatalogEntryAttribute
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="BusinessSubjectAttribute"/> class.
    /// </summary>
    /// <param name="registrationKey">The registration key.</param>
    public BusinessSubjectAttribute(String registrationKey)
        : base(registrationKey)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BusinessSubjectAttribute"/> class.
    /// </summary>
    /// <param name="registrationType">Type of the registration.</param>
    public BusinessSubjectAttribute(Type registrationType)
        : base(registrationType)
    {
    }
  }
}
