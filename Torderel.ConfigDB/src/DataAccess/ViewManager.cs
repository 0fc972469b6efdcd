using System.Collections.Generic;
using Torderel.ConfigDB.Datatypes;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// Holds three rule tables, tried in order: primary, then secondary, then default.
    /// </summary>
    internal abstract class ViewManager : IViewManager
    {
        protected List<View> PrimaryLookupTable { get; private set; }
        protected List<View> SecondaryLookupTable { get; private set; }
        protected List<View> DefaultLookupTable { get; private set; }

        protected ViewManager()
        {
            PrimaryLookupTable = new List<View>();
            SecondaryLookupTable = new List<View>();
            DefaultLookupTable = new List<View>();
        }

        /// <summary>
        /// A later table is consulted only when the earlier one produced no match at all.
        /// </summary>
        public CollectionTargetViewInfo TransformForWrite(DatatypeTokenKeyPath keyToTransform)
        {
            CollectionTargetViewInfo retVal = TransformBySpecificTableForWrite(keyToTransform, PrimaryLookupTable);
            if (TransformationFailed(retVal))
            {
                retVal = TransformBySpecificTableForWrite(keyToTransform, SecondaryLookupTable);
                if (TransformationFailed(retVal))
                {
                    retVal = TransformBySpecificTableForWrite(keyToTransform, DefaultLookupTable);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Unlike the read lookup, this collects every matching view, so one key can be written to
        /// several targets, for example its partitioned stream and the Central stream.
        /// </summary>
        private static CollectionTargetViewInfo TransformBySpecificTableForWrite(DatatypeTokenKeyPath keyToTransform, List<View> table)
        {
            CollectionTargetViewInfo retVal = new CollectionTargetViewInfo();

            foreach (View view in table)
            {
                DatatypeTokenKeyPath targetKey = view.TargetPathPattern.Transform(keyToTransform, view.SourcePathPattern);
                if (TransformationSucceeded(targetKey))
                {
                    string targetStreamName = view.TargetStreamName.GetTransformedValue(keyToTransform, view.SourcePathPattern);
                    retVal.Add(targetKey, targetStreamName, view.AccessType);
                }
            }

            return retVal;
        }

        // Transforms the key and returns a DatatypeTargetViewInfo which contains the new key and supplementary information
        // like the streamname and the AccessTyp
        public virtual DatatypeTargetViewInfo TransformForRead(DatatypeTokenKeyPath keyToTransform)
        {
            DatatypeTargetViewInfo retVal = TransformBySpecificTableForRead(keyToTransform, PrimaryLookupTable);
            if (TransformationFailed(retVal))
            {
                retVal = TransformBySpecificTableForRead(keyToTransform, SecondaryLookupTable);
                if (TransformationFailed(retVal))
                {
                    retVal = TransformBySpecificTableForRead(keyToTransform, DefaultLookupTable);
                }
            }

            return retVal;
        }

        private static DatatypeTargetViewInfo TransformBySpecificTableForRead(DatatypeTokenKeyPath keyToTransform, List<View> table)
        {
            foreach (View view in table)
            {
                DatatypeTokenKeyPath targetKey = view.TargetPathPattern.Transform(keyToTransform, view.SourcePathPattern);

                if (TransformationSucceeded(targetKey))
                {
                    string targetStreamName = view.TargetStreamName.GetTransformedValue(keyToTransform, view.SourcePathPattern);
                    return new DatatypeTargetViewInfo(targetKey, targetStreamName, view.AccessType);
                }
            }

            // Null means that no view in this table matched, which sends the lookup on to the next
            // table.
            return null;
        }

        private static bool TransformationSucceeded(object value)
        {
            return value != null;
        }

        private static bool TransformationFailed(object value)
        {
            return value == null;
        }

        /// <summary>
        /// A write transformation counts as failed when the collection is empty, not when it is
        /// null.
        /// </summary>
        private static bool TransformationFailed(CollectionTargetViewInfo value)
        {
            return value.Count == 0;
        }
    }
}
