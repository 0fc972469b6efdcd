namespace Torderel.Framework.ActionModel
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Framework.Diagnostics;
    using System.Reflection;

    /// <summary>
    /// An implementation of ActionStatusAdapter using bi- or multidirectional property mapping.
    /// </summary>
    /// <remarks>
    /// The values are flowing to the actionStatus use case flowing from Adaptee to the actionStatus (and its scope) after the
    /// action source(s) has/have been initialized when the Adaptee value changes.
    /// </remarks>
    public sealed class ActionStatusAdapterWithPropertyMapping : ActionStatusAdapter
    {
        /// <summary>
        /// When this is null, ApplyStatus uses the single name pair. When it is set, each entry
        /// maps an adaptee property name (key) to an action status property name (value).
        /// </summary>
        private readonly IDictionary<string, string> propertyMappings;

        private string actionStatusPropertyName;
        private string adapteePropertyName;

        private ActionStatusAdapterWithPropertyMapping()
        {
        }

        /// <summary>
        /// Constructor for single mapping pair.
        /// </summary>
        /// <param name="actionStatusAdapterKey"></param>
        /// <param name="adaptee"></param>
        /// <param name="action"></param>
        /// <param name="adapteePropertyName"></param>
        /// <param name="actionStatusPropertyName"></param>
        public ActionStatusAdapterWithPropertyMapping(string actionStatusAdapterKey, object adaptee, IAction action, string adapteePropertyName, string actionStatusPropertyName) : base(actionStatusAdapterKey, adaptee, action)
        {
            this.actionStatusPropertyName = actionStatusPropertyName;
            this.adapteePropertyName = adapteePropertyName;
        }

        /// <summary>
        /// Constructor for single mapping pair.
        /// </summary>
        /// <param name="actionStatusAdapterKey"></param>
        /// <param name="adaptee"></param>
        /// <param name="action"></param>
        /// <param name="actionParameterProvider"></param>
        /// <param name="adapteePropertyName"></param>
        /// <param name="actionStatusPropertyName"></param>
        public ActionStatusAdapterWithPropertyMapping(string actionStatusAdapterKey, object adaptee, IAction action, IActionParameterProvider actionParameterProvider, string adapteePropertyName, string actionStatusPropertyName) : base(actionStatusAdapterKey, adaptee, action, actionParameterProvider)
        {
            this.actionStatusPropertyName = actionStatusPropertyName;
            this.adapteePropertyName = adapteePropertyName;
        }


        /// <summary>
        /// Constructor for multiple property mappings.
        /// </summary>
        /// <param name="actionStatusAdapterKey"></param>
        /// <param name="adaptee"></param>
        /// <param name="action"></param>
        /// <param name="propertyMappings"></param>
        public ActionStatusAdapterWithPropertyMapping(string actionStatusAdapterKey, object adaptee, IAction action, IDictionary<string, string> propertyMappings) : base(actionStatusAdapterKey, adaptee, action)
        {
            this.propertyMappings = propertyMappings;
        }

        /// <summary>
        /// Constructor for multiple property mappings.
        /// </summary>
        /// <param name="actionStatusAdapterKey"></param>
        /// <param name="adaptee"></param>
        /// <param name="action"></param>
        /// <param name="actionParameterProvider"></param>
        /// <param name="propertyMappings"></param>
        public ActionStatusAdapterWithPropertyMapping(string actionStatusAdapterKey, object adaptee, IAction action, IActionParameterProvider actionParameterProvider, IDictionary<string, string> propertyMappings) : base(actionStatusAdapterKey, adaptee, action, actionParameterProvider)
        {
            this.propertyMappings = propertyMappings;
        }

        /// <summary>
        /// Apply the status.
        /// </summary>
        /// <param name="actionStatus"></param>
        protected override void ApplyStatus(IActionStatus actionStatus)
        {
            Guard.ArgumentNotNull(actionStatus, "actionStatus");

            // The single-pair constructors leave propertyMappings null, which selects this branch.
            if (this.propertyMappings == null)
            {
                // Solve older single mapping approach.
                PropertyInfo actionStatusProperty = actionStatus.GetType().GetProperty(this.actionStatusPropertyName);
                // GetProperty is called with this name. A pair whose property is missing on either
                // side is skipped, with no error.
                PropertyInfo adapteeProperty = this.Adaptee.GetType().GetProperty(this.adapteePropertyName);

                // if the actionStatusProperty, as well as the adapteeProperty are valid and their types are
                // identical, just do the mapping without further ado
                if (actionStatusProperty != null && adapteeProperty != null && adapteeProperty.PropertyType.Equals(actionStatusProperty.PropertyType))
                {
                    // get the value from the actionStatus
                    object actionStatusPropertyValue = actionStatusProperty.GetValue(actionStatus, new object[] { });
                    // apply it to the adaptee
                    adapteeProperty.SetValue(this.Adaptee, actionStatusPropertyValue, new object[] { });
                }
            }
            else
            {
                // Each mapping entry overwrites both single-name fields, so after a call those
                // fields hold the last pair that was processed.
                foreach (KeyValuePair<string, string> pair in this.propertyMappings)
                {
                    this.adapteePropertyName = pair.Key;
                    this.actionStatusPropertyName = pair.Value;

                    // Types must match exactly, for example int to int. A mismatch such as int to
                    // long is skipped silently, with no conversion.
                    PropertyInfo actionStatusProperty = actionStatus.GetType().GetProperty(this.actionStatusPropertyName);
                    PropertyInfo adapteeProperty = this.Adaptee.GetType().GetProperty(this.adapteePropertyName);

                    // if the actionStatusProperty, as well as the adapteeProperty are valid and their types are
                    // identical, just do the mapping without further ado
                    if (actionStatusProperty != null && adapteeProperty != null && adapteeProperty.PropertyType.Equals(actionStatusProperty.PropertyType))
                    {
                        // get the value from the actionStatus
                        object actionStatusPropertyValue = actionStatusProperty.GetValue(actionStatus, new object[] { });
                        // apply it to the adaptee
                        adapteeProperty.SetValue(this.Adaptee, actionStatusPropertyValue, new object[] { });
                    }
                }
            }
        }
    }
}
