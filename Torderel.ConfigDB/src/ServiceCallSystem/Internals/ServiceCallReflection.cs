/*
 * Renders a service call through the formatter in a fixed order: bind the object, start, name, the
 * in-parameter block, the out-parameter block, end, and then return the formatter's output.
 * WriteParams walks the public instance properties that carry the requested attribute. A list
 * whose element type has out-marked properties becomes a container with one key per position,
 * filled by recursion. Other values are turned into text by ValueToString. The formatter is held
 * across calls, so its output depends on what was written into it before.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Text;

namespace Torderel.ConfigDB.ServiceCallSystem.Internals
{
    /// <summary>
    /// Writes a service call through a formatter: its name and description, then the properties
    /// marked as in and out parameters with their current values.
    /// </summary>
    internal class ServiceCallReflection : IServiceCallReflection
    {
        private readonly IServiceCallOutputFormatter formatter;

        public ServiceCallReflection(IServiceCallOutputFormatter formatter)
        {
            this.formatter = formatter;
        }

        public string ObjectToString(IServiceCallBase objectToScan)
        {
            if (objectToScan == null)
            {
                // For a null object the formatter is left untouched.
                return string.Empty;
            }

            Type type = objectToScan.GetType();
            // Bound before WriteSCStart so the formatter knows the object for everything that
            // follows.
            formatter.SetServiceCallBase(objectToScan);
            formatter.WriteSCStart();

            var scAttribute = (ServiceCallAttribute)Attribute.GetCustomAttribute(type, typeof(ServiceCallAttribute));
            // A type without ServiceCallAttribute gets an empty description.
            formatter.WriteSCNameEx(type.Name, scAttribute == null ? string.Empty : scAttribute.Description, type.FullName);

            formatter.WriteStartInParams();
            WriteParams(objectToScan, typeof(ServiceCallInParamAttribute));
            formatter.WriteEndInParams();

            formatter.WriteStartOutParams();
            WriteParams(objectToScan, typeof(ServiceCallOutParamAttribute));
            formatter.WriteEndOutParams();

            formatter.WriteSCEnd();
            return formatter.GetFormattedOutput();
        }

        public void WriteSCBatchStart()
        {
            formatter.WriteSCBatchStart();
        }

        public void WriteSCBatchEnd()
        {
            formatter.WriteSCBatchEnd();
        }

        private void WriteParams(object objectToScan, Type attributeType)
        {
            foreach (PropertyInfo property in objectToScan.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                Attribute attribute = Attribute.GetCustomAttribute(property, attributeType);
                // Indexers are skipped because GetValue with no index arguments cannot read them.
                if (attribute == null || property.GetIndexParameters().Length != 0)
                {
                    continue;
                }

                // Only the two parameter attribute types are ever requested, so the attribute is
                // one of them.
                string description = attribute is ServiceCallInParamAttribute
                    ? ((ServiceCallInParamAttribute)attribute).Description
                    : ((ServiceCallOutParamAttribute)attribute).Description;

                object value;
                try
                {
                    value = property.GetValue(objectToScan, null);
                }
                catch (Exception ex)
                {
                    // A failing getter does not stop the output. The innermost exception's message
                    // is written as the value, for example the inner message of a
                    // TargetInvocationException.
                    value = ex.GetBaseException().Message;
                }

                var items = value as IEnumerable;
                // Strings are excluded because they are enumerable as characters.
                if (items != null && !(value is string) && HasMarkedProperties(value))
                {
                    // A list of records (e.g. the settings) is written record by record with the
                    // marked properties of each record.
                    formatter.WriteSCContainerStart(property.Name, description);
                    int index = 0;
                    foreach (object item in items)
                    {
                        // Items are keyed by position 0, 1, 2 and so on; a null item gets an empty
                        // key.
                        formatter.WriteKey(index.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        if (item != null)
                        {
                            // Nested records show only their out-marked properties, even inside
                            // the in-parameter block.
                            WriteParams(item, typeof(ServiceCallOutParamAttribute));
                        }
                        formatter.EndKey();
                        index++;
                    }
                    formatter.WriteSCContainerEnd();
                    continue;
                }

                formatter.WriteCompleteValue(property.Name, ValueToString(value), description);
            }
        }

        /// <summary>True for a list whose element type has properties marked as out parameters.</summary>
        private static bool HasMarkedProperties(object list)
        {
            Type type = list.GetType();
            // Arrays use their element type, and generic types use their last type argument.
            // List<Setting> gives Setting and Dictionary<string, string> gives string. Non-generic
            // collections give null and count as unmarked.
            Type elementType = type.IsArray ? type.GetElementType() : (type.IsGenericType ? type.GetGenericArguments()[type.GetGenericArguments().Length - 1] : null);
            if (elementType == null)
            {
                return false;
            }
            foreach (PropertyInfo property in elementType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (Attribute.IsDefined(property, typeof(ServiceCallOutParamAttribute)))
                {
                    return true;
                }
            }
            return false;
        }

        private static string ValueToString(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            // A list becomes one line per item, each ending in a newline. A Dictionary<string,
            // string> is written as lines like "[k, v]".
            if (value is string || !(value is IEnumerable))
            {
                return value.ToString();
            }

            var sb = new StringBuilder();
            foreach (object item in (IEnumerable)value)
            {
                sb.AppendLine(item == null ? string.Empty : item.ToString());
            }
            return sb.ToString();
        }
    }
}
