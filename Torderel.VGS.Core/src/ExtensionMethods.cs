namespace Torderel.VGS.Core
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;

    using Torderel.Framework.Diagnostics;

    /// <summary>
    ///     Enthält Erweiterungsmethoden, die für verschiedene BO-Klassen benötigt werden
    ///     und in Core zur Verfügung gestellt werden sollen.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        ///     Generische Erweiterung für eine <see cref="BindingList{T}" />.
        ///     Fügt einer generischen <see cref="BindingList{T}" /> einen Block von Werten hinzu.
        /// </summary>
        /// <typeparam name="T">Datentyp der Liste</typeparam>
        /// <param name="bindingList">zu erweiternde Liste</param>
        /// <param name="items">hinzuzufügende Elemente</param>
        public static void AddRange<T>(this BindingList<T> bindingList, IEnumerable<T> items)
        {
            // Both arguments are checked before anything is added, so a null argument never leaves
            // the list partly filled.
            Guard.ArgumentNotNull(bindingList, nameof(bindingList));
            Guard.ArgumentNotNull(items, nameof(items));

            // Items are added one by one, so a BindingList raises one ListChanged event per item.
            // An empty sequence changes nothing.
            foreach (var item in items)
            {
                bindingList.Add(item);
            }
        }

        /// <summary>
        ///     Generische Erweiterung für eine <see cref="List{T}" />.
        ///     Fügt einer generischen <see cref="List{T}" /> einen Block von Werten hinzu.
        /// </summary>
        /// <typeparam name="T">Datentyp der Liste</typeparam>
        /// <param name="bindingList">zu erweiternde Liste</param>
        /// <param name="items">hinzuzufügende Elemente</param>
        public static void AddRange<T>(this IList<T> bindingList, IEnumerable<T> items)
        {
            // Both arguments are checked up front. A fixed-size or read-only IList, such as an
            // array, throws on Add.
            Guard.ArgumentNotNull(bindingList, nameof(bindingList));
            Guard.ArgumentNotNull(items, nameof(items));

            // A failure partway through leaves the items added so far in the list. Nothing is
            // rolled back.
            foreach (var item in items)
            {
                bindingList.Add(item);
            }
        }

        /// <summary>
        /// Returns the DescriptionAttribute text of an enum value. Returns null when the value has
        /// no attribute or matches no named member.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            Guard.ArgumentNotNull(value, nameof(value));

            var type   = value.GetType();
            // Enum.GetName returns null for a value with no named member, for example
            // (ActivityRhythm)5, so that case falls through to null.
            var name   = Enum.GetName(type, value);

            if (name != null)
            {
                var field = type.GetField(name);
                if (field != null)
                {
                    if (Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) is DescriptionAttribute attribute)
                    {
                        return attribute.Description;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Reverse of GetDescription. Matches either the Description text or the member name
        /// itself, and the first field in declaration order wins.
        /// </summary>
        public static T GetValueFromDescription<T>(this string description)
        {
            var type = typeof(T);
            // T is not constrained to Enum, so a non-enum type is rejected only at runtime.
            if (!type.IsEnum)
            {
                throw new InvalidOperationException();
            }

            // GetFields() without binding flags returns only public fields, which skips the enum's
            // instance field value__.
            foreach (var field in type.GetFields())
            {
                if (Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) is DescriptionAttribute attribute)
                {
                    if (attribute.Description == description)
                    {
                        return (T)field.GetValue(null);
                    }
                }

                // The member name is checked after the description of the same field, so a
                // description-less member can still be found by its name, for example "OFF".
                if (field.Name == description)
                {
                    return (T)field.GetValue(null);
                }
            }

            // An unmatched or null description yields default(T), which is the value 0 of the
            // enum, for example ActivityRhythm.None. A miss therefore cannot be told apart from a
            // real match on 0.
            return default(T);
        }
    }
}
