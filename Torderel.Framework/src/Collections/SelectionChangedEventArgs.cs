using System;
namespace Torderel.Framework.Collections
{
    public class SelectionChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// The source is whatever the sender passes and may be null; the setter lets handlers
        /// replace it.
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

        public SelectionChangedEventArgs(HierarchicalCollectionItem source)
        {
            this.source = source;
        }
    }
}
