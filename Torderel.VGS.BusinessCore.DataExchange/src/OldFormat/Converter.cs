using Torderel.VGS.Core;
using Torderel.VGS.Data;
using System.Collections.Generic;
using WorkItemModel = Torderel.Framework.WorkItemModel;

namespace Torderel.VGS.BusinessCore.DataExchange.OldFormat
{
    /// <summary>
    /// Class ConverterResult.
    /// </summary>
    public class ConverterResult
    {
        private ProcessList processList;
        private TreeEntryList treeEntryList;

        /// <summary>
        /// Gets the process list.
        /// </summary>
        /// <value>The process list.</value>
        public ProcessList ProcessList
        {
            // The lists are created lazily, so callers never see null even on an empty result.
            get { return processList ?? (processList = new ProcessList()); }
            private set { processList = value; }
        }

        /// <summary>
        /// Gets the tree entry list.
        /// </summary>
        /// <value>The tree entry list.</value>
        public TreeEntryList TreeEntryList
        {
            get { return treeEntryList ?? (treeEntryList = new TreeEntryList()); }
            private set { treeEntryList = value; }
        }

        /// <summary>
        /// Implements the + operator.
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">The b.</param>
        /// <returns>The result of the operator.</returns>
        public static ConverterResult operator +(ConverterResult a, ConverterResult b)
        {
            var treeEntryList = new TreeEntryList();
            var processList = new ProcessList();

            if (a != null)
            {
                treeEntryList.AddRange(a.TreeEntryList);
                processList.AddRange(a.ProcessList);
            }
            if (b != null)
            {
                treeEntryList.AddRange(b.TreeEntryList);
                processList.AddRange(b.ProcessList);
            }

            return new ConverterResult { TreeEntryList = treeEntryList, ProcessList = processList };
        }
    }

    public static class Converter
    {
        /// <summary>
        /// Converts the specified check.
        /// </summary>
        /// <param name="check">The check.</param>
        /// <param name="workItem">The work item.</param>
        public static ConverterResult Convert(Check check, WorkItemModel.WorkItem workItem)
        {
            // A null check or one without elements gives an empty result, not an error.
            return Convert(check?.Elemente, null, workItem);
        }

        /// <summary>
        /// Converts the specified elemente.
        /// </summary>
        /// <param name="elemente">The elemente.</param>
        /// <param name="parentTreeEntry">The parent tree entry.</param>
        /// <param name="workItem">The work item.</param>
        private static ConverterResult Convert(object[] elemente, ITreeEntry parentTreeEntry, WorkItemModel.WorkItem workItem)
        {
            var result = new ConverterResult();
            if (elemente != null)
            {
                // Each new entry is linked to its previous sibling, so siblings must be processed
                // in their original order.
                ITreeEntry previousTreeEntry = null;
                foreach (var element in elemente)
                {
                    TreeEntry treeEntry = null;
                    if (element is Ordner)
                    {
                        var ordner = element as Ordner;
                        treeEntry = TreeEntryFactory.CreateFolderTreeEntry(ordner, previousTreeEntry, parentTreeEntry);
                        result.TreeEntryList.Add(treeEntry);

                        // Folders recurse with the new entry as parent, and the child results are
                        // appended after the folder entry itself.
                        result += Convert(ordner.Elemente, treeEntry, workItem);
                    }
                    if (element is Prozess)
                    {
                        var prozess = element as Prozess;
                        // A process without a path is converted in full; one with a path becomes
                        // only a link entry, and no process data is created for it.
                        if (string.IsNullOrEmpty(prozess.VlPfad))
                        {
                            treeEntry = TreeEntryFactory.CreateProcessTreeEntry(prozess, previousTreeEntry, parentTreeEntry);
                            result.TreeEntryList.Add(treeEntry);
                            result += ProcessConverter.Convert(prozess, workItem);
                        }
                        else
                        {
                            treeEntry = TreeEntryFactory.CreateLinkTreeEntry(prozess, previousTreeEntry, parentTreeEntry);
                            result.TreeEntryList.Add(treeEntry);
                        }
                    }
                    // An element that is neither a folder nor a process resets the previous
                    // sibling to null for the next entry.
                    previousTreeEntry = treeEntry;
                }
            }

            return result;
        }
    }
}
