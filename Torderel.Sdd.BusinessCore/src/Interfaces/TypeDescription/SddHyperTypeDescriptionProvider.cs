/*
 * Supplies component-model metadata for contract types. The provider hands out a type descriptor
 * that keeps its parent's answers for everything except properties, and answers those from a cache
 * kept per type. The first property request for a type reflects over its public, readable,
 * non-indexed instance properties and wraps each in an SddHyperPropertyDescriptor, whose
 * constructor compiles expression-tree delegates that read and write the value. Later requests for
 * the same type, from any thread, receive the same read-only collection; an attribute filter
 * builds a new collection from it on each call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;

namespace Torderel.Sdd.BusinessCore.Interfaces.TypeDescription
{
    /// <summary>
    /// Type description provider of the generated contract classes (attached by
    /// [TypeDescriptionProvider]). It describes a contract type by its public properties as their
    /// attributes declare them: the description and data element of [SddFieldInfo], browsable,
    /// read-only, display name, category and type converter from the usual component-model
    /// attributes. Values are read and written through compiled accessors instead of reflection
    /// ("hyper" descriptors); the descriptors of a type are built once and then shared.
    /// </summary>
    public class SddHyperTypeDescriptionProvider : TypeDescriptionProvider
    {
        /// <summary>
        /// Shared by all provider instances and kept for the life of the process. Locking on the
        /// dictionary itself means only one thread builds or looks up descriptors at a time.
        /// </summary>
        private static readonly Dictionary<Type, PropertyDescriptorCollection> properties = new Dictionary<Type, PropertyDescriptorCollection>();

        /// <summary>
        /// Uses the provider current for object as parent, so every call not overridden here falls
        /// back to it.
        /// </summary>
        public SddHyperTypeDescriptionProvider()
            : this(typeof(object))
        {
        }

        /// <summary>
        /// Chains to whichever provider is current for the given type when this instance is
        /// constructed; the base class forwards every call not overridden here to that parent.
        /// </summary>
        public SddHyperTypeDescriptionProvider(Type type)
            : this(TypeDescriptor.GetProvider(type))
        {
        }

        public SddHyperTypeDescriptionProvider(TypeDescriptionProvider parent)
            : base(parent)
        {
        }

        /// <summary>
        /// The returned descriptor takes attributes, events, converter and the rest from the
        /// parent's descriptor and replaces only the properties. objectType, not the instance's own
        /// type, selects the cache entry.
        /// </summary>
        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            return new SddHyperTypeDescriptor(base.GetTypeDescriptor(objectType, instance), objectType);
        }

        internal static PropertyDescriptorCollection GetPropertyDescriptors(Type type)
        {
            lock (properties)
            {
                PropertyDescriptorCollection result;
                if (!properties.TryGetValue(type, out result))
                {
                    List<PropertyDescriptor> list = new List<PropertyDescriptor>();
                    // These flags also return public instance properties inherited from base
                    // types, so a type's descriptors cover its whole hierarchy.
                    foreach (PropertyInfo property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
                    {
                        // GetGetMethod() without arguments returns null for a non-public getter.
                        // Indexers are left out because the compiled getter takes no index.
                        if (property.CanRead && property.GetIndexParameters().Length == 0 && property.GetGetMethod() != null)
                        {
                            list.Add(new SddHyperPropertyDescriptor(type, property));
                        }
                    }
                    // Created read-only because the same instance is handed to every caller.
                    result = new PropertyDescriptorCollection(list.ToArray(), true);
                    properties.Add(type, result);
                }
                return result;
            }
        }

        private sealed class SddHyperTypeDescriptor : CustomTypeDescriptor
        {
            private readonly Type type;

            public SddHyperTypeDescriptor(ICustomTypeDescriptor parent, Type type)
                : base(parent)
            {
                this.type = type;
            }

            public override PropertyDescriptorCollection GetProperties()
            {
                return GetPropertyDescriptors(this.type);
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                PropertyDescriptorCollection all = GetPropertyDescriptors(this.type);
                // A null or empty filter returns the cached collection itself; any other filter
                // allocates a new collection on each call.
                if (attributes == null || attributes.Length == 0)
                {
                    return all;
                }
                List<PropertyDescriptor> matching = new List<PropertyDescriptor>();
                foreach (PropertyDescriptor descriptor in all)
                {
                    bool matches = true;
                    foreach (Attribute attribute in attributes)
                    {
                        // The AttributeCollection indexer yields the attribute type's default
                        // instance when the property declares none, so own is null only for
                        // attribute types without a default; such a property then matches only a
                        // requested default attribute. Example: filtering by
                        // BrowsableAttribute.Yes keeps a property without [Browsable], whose
                        // default is Yes, and drops one marked [Browsable(false)], whose Match
                        // fails.
                        Attribute own = descriptor.Attributes[attribute.GetType()];
                        if (own == null ? !attribute.IsDefaultAttribute() : !attribute.Match(own))
                        {
                            matches = false;
                            break;
                        }
                    }
                    if (matches)
                    {
                        matching.Add(descriptor);
                    }
                }
                return new PropertyDescriptorCollection(matching.ToArray(), true);
            }
        }
    }

    /// <summary>
    /// Describes one property of a contract type, with compiled get and set accessors.
    /// </summary>
    public sealed class SddHyperPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// The type the descriptors were built for, which is the cache key and may be a subclass of
        /// property.DeclaringType.
        /// </summary>
        private readonly Type componentType;
        private readonly PropertyInfo property;
        /// <summary>
        /// Compiled once in the constructor, so GetValue and SetValue make no reflection call.
        /// </summary>
        private readonly Func<object, object> getter;
        /// <summary>
        /// Null when the property has no public setter, which makes the descriptor read-only.
        /// </summary>
        private readonly Action<object, object> setter;
        private readonly SddFieldInfoAttribute fieldInfo;

        /// <summary>
        /// The base constructor receives the property's declared and inherited attributes, so
        /// DisplayName, Category, IsBrowsable and Converter are taken from them.
        /// </summary>
        public SddHyperPropertyDescriptor(Type componentType, PropertyInfo property)
            : base(property.Name, GetAttributes(property))
        {
            this.componentType = componentType;
            this.property = property;
            // With inherit true the attribute is also found on the base declaration of an
            // overridden property; the field is null when there is none.
            this.fieldInfo = (SddFieldInfoAttribute)Attribute.GetCustomAttribute(property, typeof(SddFieldInfoAttribute), true);

            ParameterExpression target = Expression.Parameter(typeof(object), "target");
            // Both delegates cast the boxed component to the declaring type, so a component of
            // another type throws InvalidCastException when a delegate runs.
            Expression typedTarget = Expression.Convert(target, property.DeclaringType);
            this.getter = Expression.Lambda<Func<object, object>>(
                Expression.Convert(Expression.Property(typedTarget, property), typeof(object)), target).Compile();
            MethodInfo setMethod = property.GetSetMethod();
            if (setMethod != null)
            {
                ParameterExpression value = Expression.Parameter(typeof(object), "value");
                // The value is cast or unboxed to PropertyType: a value of another type throws
                // InvalidCastException, and null for a value-type property throws
                // NullReferenceException.
                this.setter = Expression.Lambda<Action<object, object>>(
                    Expression.Call(typedTarget, setMethod, Expression.Convert(value, property.PropertyType)), target, value).Compile();
            }
        }

        /// <summary>
        /// The field information the contract declares for this property; null when it declares none.
        /// </summary>
        public SddFieldInfoAttribute FieldInfo
        {
            get { return this.fieldInfo; }
        }

        public override Type ComponentType
        {
            get { return this.componentType; }
        }

        public override Type PropertyType
        {
            get { return this.property.PropertyType; }
        }

        public override bool IsReadOnly
        {
            // Read-only when there is no public setter or the property carries [ReadOnly(true)].
            // When the attribute is absent, the lookup yields ReadOnlyAttribute.No, which does not
            // equal Yes.
            get { return this.setter == null || ReadOnlyAttribute.Yes.Equals(this.Attributes[typeof(ReadOnlyAttribute)]); }
        }

        public override string Description
        {
            get
            {
                // A missing or empty SddFieldInfo description falls back to [Description] through
                // the base property.
                if (this.fieldInfo != null && !string.IsNullOrEmpty(this.fieldInfo.Description))
                {
                    return this.fieldInfo.Description;
                }
                return base.Description;
            }
        }

        public override object GetValue(object component)
        {
            return this.getter(component);
        }

        public override void SetValue(object component, object value)
        {
            // This check must come before the call because the setter delegate is null for a
            // property without a public setter.
            if (this.IsReadOnly)
            {
                throw new NotSupportedException("The property " + this.Name + " of " + this.componentType.FullName + " is read-only.");
            }
            // After the write, OnValueChanged notifies the handlers registered for this component
            // through AddValueChanged.
            this.setter(component, value);
            this.OnValueChanged(component, EventArgs.Empty);
        }

        public override bool CanResetValue(object component)
        {
            DefaultValueAttribute defaultValue = (DefaultValueAttribute)this.Attributes[typeof(DefaultValueAttribute)];
            // Resettable only when the property is writable, has a [DefaultValue], and its current
            // value differs by object.Equals; for example, a boxed int 0 is not equal to a long
            // default of 0.
            return !this.IsReadOnly && defaultValue != null && !Equals(defaultValue.Value, this.GetValue(component));
        }

        public override void ResetValue(object component)
        {
            DefaultValueAttribute defaultValue = (DefaultValueAttribute)this.Attributes[typeof(DefaultValueAttribute)];
            if (defaultValue != null)
            {
                // Goes through SetValue, so a read-only property throws NotSupportedException and
                // change handlers fire. Without a [DefaultValue] the call does nothing.
                this.SetValue(component, defaultValue.Value);
            }
        }

        public override bool ShouldSerializeValue(object component)
        {
            DefaultValueAttribute defaultValue = (DefaultValueAttribute)this.Attributes[typeof(DefaultValueAttribute)];
            // Without a [DefaultValue] the value is always serialized; with one, it is serialized
            // only when it differs from the default.
            return defaultValue == null || !Equals(defaultValue.Value, this.GetValue(component));
        }

        private static Attribute[] GetAttributes(PropertyInfo property)
        {
            // true includes attributes from base declarations of an overridden property; each
            // element is cast to Attribute.
            object[] declared = property.GetCustomAttributes(true);
            List<Attribute> attributes = new List<Attribute>(declared.Length);
            foreach (object attribute in declared)
            {
                attributes.Add((Attribute)attribute);
            }
            return attributes.ToArray();
        }
    }
}
