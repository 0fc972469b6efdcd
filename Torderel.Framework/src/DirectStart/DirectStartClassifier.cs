namespace Torderel.Framework.DirectStart
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
    using System.Linq;

	using Torderel.Framework.Diagnostics;

    #region ClassDocumentation

    #endregion ClassDocumentation

    #region ClassHeader

    #endregion ClassHeader

    /// <summary>
    /// Keyed set of classifier parts. Two instances are equal when they hold the same keys and, for
    /// each key, the values are either both null or equal by Equals.
    /// </summary>
    public sealed class DirectStartClassifier
    {
        #region Public Constructors

        public DirectStartClassifier()
        {
            this.classifierParts = new Dictionary<string, object>();
        }

        /// <summary>
        /// Builds an empty Classifier based in a list of keys
        /// </summary>
        /// <param name="classifierDefinitionKeys">List of keys of classifier</param>
        public DirectStartClassifier([NotNull] Collection<string> classifierDefinitionKeys)
        {
            Guard.ArgumentNotNull(classifierDefinitionKeys, "classifierDefinitionKeys");

            this.classifierParts = new Dictionary<string, object>();
            // Each key starts with a null value. A duplicate or null key in the list makes Add
            // throw, so the keys must be distinct and non-null.
            foreach (string key in classifierDefinitionKeys)
            {
                this.classifierParts.Add(key, null);
            }
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// This is the live dictionary, not a copy, so changes made through it alter this
        /// classifier. The equality operator reads it directly.
        /// </summary>
        internal Dictionary<string, object> ClassifierPartsInternal
        {
            get { return this.classifierParts; }
        }

        [NotNull]
        public ReadOnlyCollection<KeyValuePair<string, object>> ClassifierParts
        {
            get
            {
                // Returns a snapshot. Later changes to the classifier do not show up in it, and
                // callers cannot alter the parts through it. Each get allocates a new list.
                return new ReadOnlyCollection<KeyValuePair<string, object>>(new List<KeyValuePair<string, object>>(this.classifierParts));
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// DirectStartClassifier contains key
        /// </summary>
        /// <param name="key">Key of classifier part</param>
        /// <returns>True - if classifier contains key</returns>
        public bool ContainsClassifierPartKey(string key)
        {
            return this.classifierParts.ContainsKey(key);
        }

        /// <summary>
        /// DirectStartClassifier contains value
        /// </summary>
        /// <param name="value">Value of classifier part</param>
        /// <returns>True - if classifier contains value</returns>
        public bool ContainsClassifierPartValue(object value)
        {
            // Scans every value. Null is a valid argument and matches parts that were never set.
            return this.classifierParts.ContainsValue(value);
        }

        /// <summary>
        /// Allows you to get the value of a DirectStartClassifier item
        /// </summary>
        /// <param name="key">The key used to access the value</param>
        /// <returns>The value</returns>
        public object GetClassifierPart(string key)
        {
            object value;
            // TryGetValue leaves value null for a missing key, so a missing key and a key holding
            // null both return null.
            this.classifierParts.TryGetValue(key, out value);
            return value;
        }

        /// <summary>
        /// Allows you to change the value of a DirectStartClassifier item
        /// </summary>
        /// <param name="key">The key used to access the value</param>
        /// <param name="newValue">The new value</param>
        public void ChangeClassifierPart(string key, object newValue)
        {
            // Only existing keys are updated. An unknown key is silently ignored rather than
            // added.
            if (this.classifierParts.ContainsKey(key))
            {
                this.classifierParts[key] = newValue;
            }
        }

        /// <summary>
        /// Allows you to add a new DirectStartClassifier item
        /// </summary>
        /// <param name="key">The key used to access the new value</param>
        /// <param name="value">The new value</param>
        public void AddNewClassifierPart(string key, object value)
        {
            // Throws ArgumentException if the key is already present. Use ChangeClassifierPart for
            // existing keys.
            this.classifierParts.Add(key, value);
        }

        /// <summary>
        /// Allows you to remove a DirectStartClassifier item
        /// </summary>
        /// <param name="key">The key used to access the value to remove</param>
        public void RemoveClassifierPart(string key)
        {
            // Removing a key that is not present does nothing.
            this.classifierParts.Remove(key);
        }

        /// <summary>
        /// Determine if obj is equal to this
        /// </summary>
        /// <param name="obj">Object to check</param>
        /// <returns>True if equal.</returns>
        public override bool Equals(object obj)
        {
            bool isEqual = false;
            DirectStartClassifier element = obj as DirectStartClassifier;
            if (null != element)
            {
                // Delegates to operator ==, so this compares contents, not references.
                isEqual = this == element;
            }
            else
            {
                isEqual = false;
            }

            return isEqual;
        }

        /// <summary>
        /// Equal Operator to compare two classifier
        /// </summary>
        /// <param name="elementA">First classifier</param>
        /// <param name="elementB">Second classifier</param>
        /// <returns>True if both classifier are equal</returns>
        public static bool operator ==(DirectStartClassifier elementA, DirectStartClassifier elementB)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(elementA, elementB))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)elementA == null) || ((object)elementB == null))
            {
                return false;
            }

            // Check count.
            if (elementA.ClassifierPartsInternal.Count != elementB.ClassifierPartsInternal.Count)
            {
                return false;
            }

            // At this point the counts are equal, check key and values.
            bool isEqual = true;
            foreach (KeyValuePair<string, object> keyValue in elementA.ClassifierPartsInternal)
            {
                // A part that is null on both sides counts as a match and is skipped. Null against
                // a non-null value is a mismatch.
                if (keyValue.Value != null || !elementB.ClassifierPartsInternal.ContainsKey(keyValue.Key) || elementB.ClassifierPartsInternal[keyValue.Key] != null)
                {
                    // Check contains key cause it is not guaranteed.
                    if (!elementB.ClassifierPartsInternal.ContainsKey(keyValue.Key) || keyValue.Value == null || elementB.ClassifierPartsInternal[keyValue.Key] == null || !keyValue.Value.Equals(elementB.ClassifierPartsInternal[keyValue.Key]))
                    {
                        // Reached when B lacks the key, exactly one side is null, or the values
                        // differ by Equals. For example, {a:null} equals {a:null}, but {a:null}
                        // differs from {a:1}, and {a:1} differs from {b:1}.
                        isEqual = false;
                        break;
                    }
                }
            }

            return isEqual;
        }

        /// <summary>
        /// Not equal Operator to compare two classifier
        /// </summary>
        /// <param name="elementA">First classifier</param>
        /// <param name="elementB">Second classifier</param>
        /// <returns>True if both classifier are not equal</returns>
        public static bool operator !=(DirectStartClassifier elementA, DirectStartClassifier elementB)
        {
            return !(elementA == elementB);
        }

        public override int GetHashCode()
        {
            int hash = 0;
            foreach (KeyValuePair<string, object> keyValue in this.classifierParts)
            {
                unchecked
                {
                    hash += (keyValue.Key.GetHashCode() * 31) ^ (keyValue.Value == null ? 0 : keyValue.Value.GetHashCode());
                }
            }

            return hash;
        }

        #endregion Public Methods

        #region Protected Methods

        #endregion Protected Methods

        #region Private Methods

        #endregion Private Methods

        #region Nested Classes

        #endregion Nested Classes

        #region Private Fields

        /// <summary>
        /// The classifier parts.
        /// </summary>
        private readonly Dictionary<string, object> classifierParts;

        #endregion Private Fields
    }
}
