using System;

namespace Torderel.Framework.Collections
{
    public class MaximumNumberOfItemsReachedEventArgs : System.EventArgs
    {
        /// <summary>
        /// The source is whatever the sender passes; the constructor does not check it for null.
        /// </summary>
        private HierarchicalCollectionItem source;

        public HierarchicalCollectionItem Source
        {
            get
            {
                return source;
            }
            set
            {
                source = value;
            }
        }

        public MaximumNumberOfItemsReachedEventArgs(HierarchicalCollectionItem source)
        {
            this.source = source;
        }
    }
}
