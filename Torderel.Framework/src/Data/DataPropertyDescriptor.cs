using System;
using System.ComponentModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Data
{
   /// <summary>
   /// DataPropertyDescriptor
   /// </summary>
   public class DataPropertyDescriptor : PropertyDescriptor
   {
      /// <summary>
      /// The wrapped descriptor that every member except Converter delegates to.
      /// </summary>
      private PropertyDescriptor propertyDescriptor;
      private TypeConverter typeConverter;

      /// <summary>
      /// Constructor
      /// </summary>
      public DataPropertyDescriptor([NotNull]PropertyDescriptor propertyDescriptor, Attribute[] attributes)
         : base(propertyDescriptor == null ? string.Empty : propertyDescriptor.Name, attributes)
      {
         Guard.ArgumentNotNull(propertyDescriptor, "propertyDescriptor");
         this.propertyDescriptor = propertyDescriptor;
      }

      /// <summary>
      /// The can reset value
      /// </summary>
      public override bool CanResetValue(object component)
      {
         return propertyDescriptor.CanResetValue(component);
      }

      /// <summary>
      /// The component type
      /// </summary>
      public override Type ComponentType
      {
         get
         {
            return propertyDescriptor.ComponentType;
         }
      }

      /// <summary>
      /// The get value
      /// </summary>
      public override object GetValue(object component)
      {
         return propertyDescriptor.GetValue(component);
      }

      /// <summary>
      /// The is read only
      /// </summary>
      public override bool IsReadOnly
      {
         get
         {
            return propertyDescriptor.IsReadOnly;
         }
      }

      /// <summary>
      /// The property type
      /// </summary>
      public override Type PropertyType
      {
         get
         {
            return propertyDescriptor.PropertyType;
         }
      }

      /// <summary>
      /// The reset value
      /// </summary>
      public override void ResetValue(object component)
      {
         propertyDescriptor.ResetValue(component);
      }

      /// <summary>
      /// The set value
      /// </summary>
      public override void SetValue(object component, object value)
      {
         propertyDescriptor.SetValue(component, value);
      }

      /// <summary>
      /// The should serialize value
      /// </summary>
      public override bool ShouldSerializeValue(object component)
      {
         return propertyDescriptor.ShouldSerializeValue(component);
      }

      /// <summary>
      /// The converter
      /// </summary>
      public override System.ComponentModel.TypeConverter Converter
      {
         get
         {
            // With no converter set, or after SetConverter(null), the default converter resolution
            // from the base class applies.
            if (typeConverter == null)
            {
               return base.Converter;
            }
            else
            {
               return typeConverter;
            }
         }
      }

      /// <summary>
      /// The set converter
      /// </summary>
      public void SetConverter(TypeConverter converter)
      {
         // Passing null goes back to the base converter.
         typeConverter = converter;
      }
   }
}
