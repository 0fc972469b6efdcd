using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Torderel.Framework.Extenders;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Reasonable extender class for class iterators designed to perform
    /// validation.
    /// </summary>
    public interface IValidationIterationExtender : IExtender
    {
        /// <summary>
        /// Returns properties considered as valid for being validated.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The default implementation of this method returns all properties of
        /// the extended object that match the following criteria:
        /// <list type="bullet">
        /// <item><description>The property must be readable via its public Get()
        /// accessor.</description></item>
        /// <item><description>The property must carry at least one public custom
        /// attribute that is derived from <b>System.Attribute</b>. If this condition
        /// is false, no <i>IValidator</i> can possibly be created from meta information
        /// containing rulesets and members.
        /// </description></item>
        /// </list>
        /// Internally, the above given criteria result in creating property descriptors
        /// that pass for being validated.
        /// </para>
        /// <para>
        /// Furthermore, the framework treats single bool or int properties in a special way.
        /// If such a property is found, it performs an extra reflection attempt to find a
        /// companion property of the same name. If no such property is found, the original
        /// single bool property is added to the collection returned. However, if such a companion
        /// property is found, it is expected that the original bool property toggles the visibility
        /// of the companion one in the user interface. For that reason, the original bool property retrieved
        /// is not included in the collection of validatable properties returned. For the same reason, the
        /// companion property is removed from the collection of validatable properties if the
        /// original bool property is true. So if the original bool property returns true, the
        /// companion property will be validated, otherwise the original bool property is said to
        /// be the final validation target. As with boolean values, single int properties are treated
        /// as well, comparing this value to -1. If no validatable companion property is found,
        /// the original int property will be validated.
        /// </para>
        /// <para>
        /// Specializing classes may easily change this behaviour by either using the normal extension
        /// mechanism or overriding this method of the extender class.
        /// </para>
        /// </remarks>
        /// <param name="validationItem">Object being validated.</param>
        /// <returns>List of property descriptors matching the above mentioned criteria.</returns>
        IEnumerable<PropertyDescriptor> GetPropertiesForValidation(object validationItem);

        /// <summary>
        /// All properties of the object controlled.
        /// </summary>
        /// <param name="validationItem">Object being validated.</param>
        /// <returns>All property descriptors of the given object.</returns>
        IEnumerable<PropertyDescriptor> GetAllProperties(object validationItem);

        /// <summary>
        /// Indicates which validation should be performed.
        /// </summary>
        /// <param name="validationItem">Object being validated.</param>
        /// <returns>Defines the neccesarry validations.</returns>
        ClassValidationType GetClassValidationType(object validationItem);
    }
}
