using System.Collections.Generic;
using Torderel.Framework.Diagnostics;
using Torderel.VGS.Data;

namespace Torderel.VGS.DataContracts
{
    public static class InstanceDescriptorListExtensions
    {
        /// <summary>
        /// Splits the list into batches of range items in order; the last batch holds the
        /// remainder. For example, 7 items with range 3 give batches of 3, 3 and 1.
        /// </summary>
        public static IReadOnlyCollection<InstanceDescriptorList> Split(this InstanceDescriptorList instancesToSplit, int range)
        {
            Guard.ArgumentNotNull(instancesToSplit, nameof(instancesToSplit));

            List<InstanceDescriptorList> ret = new List<InstanceDescriptorList>();

            // A non-positive range or one covering the whole list returns the original list
            // instance as the only batch, not a copy.
            if (range <= 0 || range >= instancesToSplit.Count)
            {
                ret.Add(instancesToSplit);
                return ret;
            }

            int i = 0;
            InstanceDescriptorList currentSublist = new InstanceDescriptorList();
            while (i < instancesToSplit.Count)
            {
                currentSublist.Add(instancesToSplit[i]);
                i++;

                if (currentSublist.Count == range)
                {
                    ret.Add(currentSublist);
                    currentSublist = new InstanceDescriptorList();
                }
                else if (i == instancesToSplit.Count)
                {
                    ret.Add(currentSublist);
                }
            } 

            return ret;
        }
    }
}
