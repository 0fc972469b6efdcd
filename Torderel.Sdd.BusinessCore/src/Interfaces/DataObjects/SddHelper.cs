using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml.Serialization;

namespace Torderel.Sdd.BusinessCore.Interfaces.DataObjects
{
    /// <summary>
    /// The shared logic of the generated contract classes: finding a collection of the contract
    /// tree, recording changes as actions ("Aktionen") in the tree's action collection, cloning and
    /// restoring objects for IEditableObject, and reading history collections by validity period.
    /// The contract types differ per contract (each has its own AktionTyp and AktionArt), so the
    /// helper works on them through reflection: the action collection of a contract is registered
    /// under "&lt;contract namespace&gt;.AktionTyp", its elements have the properties Typ and Selektor.
    /// </summary>
    public static class SddHelper
    {
        // Action kinds, as all AktionArt enums of the contracts number them.
        private const int Loeschen = 1;
        private const int Aendern = 2;
        private const int Einfuegen = 4;

        private static readonly ConditionalWeakTable<object, string> selectors = new ConditionalWeakTable<object, string>();

        private static int lastSelector;

        /// <summary>
        /// Returns the collection registered under <paramref name="key"/> with this node or, if
        /// it has none, with the nearest ancestor that has one; null when no node of the path has it.
        /// </summary>
        public static IList GetCollection(IDataObject dataObject, Dictionary<string, IList> collectionDictionary, string key)
        {
            IList collection;
            if (collectionDictionary != null && key != null && collectionDictionary.TryGetValue(key, out collection))
            {
                return collection;
            }
            if (dataObject != null && dataObject.Parent != null && !ReferenceEquals(dataObject.Parent, dataObject))
            {
                return dataObject.Parent.GetCollection(key);
            }
            return null;
        }

        /// <summary>
        /// Records (or, with <paramref name="undo"/>, takes back) an action of kind
        /// <paramref name="typ"/> on <paramref name="dataObject"/> in the action collection of its
        /// contract tree. An object has at most one action: an insert stays an insert when the new
        /// object is changed and disappears when it is deleted again; a change becomes a delete.
        /// Nothing is recorded for an object outside a tree with an action collection.
        /// </summary>
        public static void SetAction(Enum typ, bool undo, IDataObject dataObject)
        {
            IList actions = GetActionCollection(dataObject);
            if (actions == null || typ == null)
            {
                return;
            }
            int kind = Convert.ToInt32(typ);
            object action = FindAction(actions, dataObject);
            if (undo)
            {
                if (action != null && GetKind(action) == kind)
                {
                    actions.Remove(action);
                }
                return;
            }
            if (action == null)
            {
                if (kind == 0)
                {
                    return;
                }
                action = Activator.CreateInstance(GetElementType(actions), true);
                SetKind(action, "Typ", kind);
                SetKind(action, "AccumulativeTyp", kind);
                SetProperty(action, "Selektor", GetSelector(dataObject));
                actions.Add(action);
                return;
            }
            int current = GetKind(action);
            if (current == Einfuegen && kind == Loeschen)
            {
                actions.Remove(action);
                return;
            }
            if (current != Einfuegen && kind == Loeschen)
            {
                SetKind(action, "Typ", Loeschen);
            }
            SetKind(action, "AccumulativeTyp", kind);
        }

        /// <summary>
        /// The action recorded for <paramref name="dataObject"/>, typed as its contract's AktionTyp;
        /// null when none is recorded.
        /// </summary>
        public static dynamic GetAction(IDataObject dataObject)
        {
            IList actions = GetActionCollection(dataObject);
            return actions == null ? null : FindAction(actions, dataObject);
        }

        /// <summary>
        /// True when an action is recorded for the object.
        /// </summary>
        public static bool ActionExists(object Object)
        {
            IDataObject dataObject = Object as IDataObject;
            return dataObject != null && GetAction(dataObject) != null;
        }

        /// <summary>
        /// A new object of the same type holding the same data values (value types and strings);
        /// it has no parent, no children and no collections of its own.
        /// </summary>
        public static object Clone(object source)
        {
            if (source == null)
            {
                return null;
            }
            Type type = source.GetType();
            object clone = Activator.CreateInstance(type, true);
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (IsDataValue(field.FieldType))
                    {
                        field.SetValue(clone, field.GetValue(source));
                    }
                }
            }
            return clone;
        }

        /// <summary>
        /// Writes the data values of <paramref name="source"/> into <paramref name="target"/>
        /// through the public properties, so the target notifies and records the changes as any
        /// other edit. Nothing happens when there is no source.
        /// </summary>
        public static void Copy(object source, object target)
        {
            if (source == null || target == null)
            {
                return;
            }
            foreach (PropertyInfo property in target.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (!property.CanRead || !property.CanWrite || property.GetIndexParameters().Length > 0
                    || !IsDataValue(property.PropertyType) || property.IsDefined(typeof(XmlIgnoreAttribute), true)
                    || !property.DeclaringType.IsInstanceOfType(source))
                {
                    continue;
                }
                object value = property.GetValue(source, null);
                if (!Equals(value, property.GetValue(target, null)))
                {
                    property.SetValue(target, value, null);
                }
            }
        }

        /// <summary>
        /// True when the periods [von1, bis1] and [von2, bis2] overlap; a missing date leaves the
        /// period open on that side.
        /// </summary>
        public static bool CheckPeriod(DateTime? von1, DateTime? bis1, DateTime? von2, DateTime? bis2)
        {
            return (!von1.HasValue || !bis2.HasValue || von1.Value <= bis2.Value)
                && (!von2.HasValue || !bis1.HasValue || von2.Value <= bis1.Value);
        }

        /// <summary>
        /// True when every entry of a history collection has a valid period (from not after to)
        /// and no two periods overlap.
        /// </summary>
        public static bool Consistent(IList collection, string vonProperty, string bisProperty)
        {
            if (collection == null)
            {
                return true;
            }
            for (int i = 0; i < collection.Count; i++)
            {
                DateTime? von = GetDate(collection[i], vonProperty);
                DateTime? bis = GetDate(collection[i], bisProperty);
                if (von.HasValue && bis.HasValue && von.Value > bis.Value)
                {
                    return false;
                }
                for (int j = i + 1; j < collection.Count; j++)
                {
                    if (CheckPeriod(von, bis, GetDate(collection[j], vonProperty), GetDate(collection[j], bisProperty)))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The value of the history entry valid on <paramref name="requestedDate"/> (today when
        /// none is given); null when no entry is valid then.
        /// </summary>
        public static object GetValue(IList collection, DateTime? requestedDate, string vonProperty, string bisProperty, string valueProperty)
        {
            if (collection == null)
            {
                return null;
            }
            DateTime date = requestedDate ?? DateTime.Today;
            foreach (object entry in collection)
            {
                if (entry != null && CheckPeriod(GetDate(entry, vonProperty), GetDate(entry, bisProperty), date, date))
                {
                    return GetProperty(entry, valueProperty);
                }
            }
            return null;
        }

        /// <summary>
        /// The values of all history entries valid at some time between <paramref name="von"/> and
        /// <paramref name="bis"/>, as a list typed like the value property.
        /// </summary>
        public static IList GetValues(IList collection, DateTime? von, DateTime? bis, string vonProperty, string bisProperty, string valueProperty)
        {
            Type valueType = typeof(object);
            Type elementType = collection == null ? null : GetElementType(collection);
            PropertyInfo property = elementType == null ? null : elementType.GetProperty(valueProperty);
            if (property != null)
            {
                valueType = property.PropertyType;
            }
            IList values = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(valueType));
            if (collection == null)
            {
                return values;
            }
            foreach (object entry in collection)
            {
                if (entry != null && CheckPeriod(GetDate(entry, vonProperty), GetDate(entry, bisProperty), von, bis))
                {
                    values.Add(GetProperty(entry, valueProperty));
                }
            }
            return values;
        }

        private static IList GetActionCollection(IDataObject dataObject)
        {
            if (dataObject == null)
            {
                return null;
            }
            return dataObject.GetCollection(dataObject.GetType().Namespace + ".AktionTyp");
        }

        private static object FindAction(IList actions, object dataObject)
        {
            string selector;
            if (!selectors.TryGetValue(dataObject, out selector))
            {
                return null;
            }
            foreach (object action in actions)
            {
                if (action != null && selector == (string)GetProperty(action, "Selektor"))
                {
                    return action;
                }
            }
            return null;
        }

        /// <summary>
        /// The selector naming an object in its action: the contract type name and a number that
        /// stays with the object for its lifetime.
        /// </summary>
        private static string GetSelector(object dataObject)
        {
            return selectors.GetValue(dataObject, o => o.GetType().FullName + "#" + Interlocked.Increment(ref lastSelector));
        }

        private static Type GetElementType(IList list)
        {
            PropertyInfo elementTypeProperty = list.GetType().GetProperty("ElementType", typeof(Type));
            if (elementTypeProperty != null)
            {
                return (Type)elementTypeProperty.GetValue(list, null);
            }
            for (Type t = list.GetType(); t != null; t = t.BaseType)
            {
                if (t.IsGenericType && t.GetGenericArguments().Length == 1)
                {
                    return t.GetGenericArguments()[0];
                }
            }
            return typeof(object);
        }

        private static int GetKind(object action)
        {
            object value = GetProperty(action, "Typ");
            return value == null ? 0 : Convert.ToInt32(value);
        }

        private static void SetKind(object action, string propertyName, int kind)
        {
            PropertyInfo property = action.GetType().GetProperty(propertyName);
            if (property != null && property.CanWrite)
            {
                Type enumType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                property.SetValue(action, enumType.IsEnum ? Enum.ToObject(enumType, kind) : Convert.ChangeType(kind, enumType), null);
            }
        }

        private static object GetProperty(object target, string propertyName)
        {
            PropertyInfo property = target.GetType().GetProperty(propertyName);
            return property == null ? null : property.GetValue(target, null);
        }

        private static void SetProperty(object target, string propertyName, object value)
        {
            PropertyInfo property = target.GetType().GetProperty(propertyName);
            if (property != null && property.CanWrite)
            {
                property.SetValue(target, value, null);
            }
        }

        private static DateTime? GetDate(object entry, string propertyName)
        {
            return (DateTime?)GetProperty(entry, propertyName);
        }

        private static bool IsDataValue(Type type)
        {
            return type.IsValueType || type == typeof(string);
        }
    }
}
