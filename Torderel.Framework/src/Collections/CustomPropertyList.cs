using System.Collections.Generic;

using Torderel.Framework.Diagnostics;


namespace Torderel.Framework.Collections
{
    public class CustomPropertyList : List<CustomProperty>, IComparer<CustomProperty>
    {
        /// <summary>
        /// Lookup is a linear, case-sensitive scan, and on duplicate names the first match is
        /// returned.
        /// </summary>
        [CanBeNull]
        public CustomProperty this[string propertyName]
        {
            get
            {
                foreach (CustomProperty cp in this)
                {
                    if (propertyName == cp.PropertyName)
                    {
                        return cp;
                    }
                }
                return null;
            }
        }

        #region IComparer<CustomProperty> Members

        /// <summary>
        /// Orders by DisplayIndex ascending; equal indices compare 0, so List.Sort may put them in
        /// any order.
        /// </summary>
        public int Compare(CustomProperty x, CustomProperty y)
        {
            Guard.ArgumentNotNull(x, "x");
            Guard.ArgumentNotNull(y, "y");

            if (x.DisplayIndex > y.DisplayIndex)
            {
                return 1;
            }
            else if (x.DisplayIndex < y.DisplayIndex)
            {
                return -1;
            }

            return 0;
        }

        #endregion
    }

    public class CustomProperty
    {
        private int displayIndex;

        private string propertyName;

        public CustomProperty(int displayIndex, string propertyName)
        {
            this.displayIndex = displayIndex;
            this.propertyName = propertyName;
        }

        public int DisplayIndex
        {
            get
            {
                return displayIndex;
            }
            set
            {
                displayIndex = value;
            }
        }

        public string PropertyName
        {
            get
            {
                return propertyName;
            }
            set
            {
                propertyName = value;
            }
        }
    }
}
