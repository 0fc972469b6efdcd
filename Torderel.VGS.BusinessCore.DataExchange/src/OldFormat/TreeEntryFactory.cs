namespace Torderel.VGS.BusinessCore.DataExchange.OldFormat
{
    using System;
    using System.Globalization;
    using Torderel.Framework.Diagnostics;
    using Torderel.VGS.Core;
    using Torderel.VGS.Data;
    using Torderel.VGS.DataContracts;

    public static class TreeEntryFactory
    {
        public static TreeEntry CreateProcessTreeEntry(Prozess prozess, ITreeEntry prevTreeEntry, ITreeEntry parentTreeEntry)
        {
            Guard.ArgumentNotNull(prozess, "prozess");

            var treeEntry = CreateTreeEntry(prozess.VlName, prevTreeEntry, parentTreeEntry);
            treeEntry.MitarbeiterName = prozess.VlAenderungMiNukoName;
            treeEntry.MitarbeiterNummer = prozess.VlAenderungMiNukoNr;

            // The tree entry stores a fixed ProcessID of 1; the process is identified by
            // ProcessUniqueID.
            treeEntry.ProcessID = 1;
            treeEntry.ProcessUniqueID = prozess.Guid;

            return treeEntry;
        }

        public static TreeEntry CreateLinkTreeEntry(Prozess prozess, ITreeEntry prevTreeEntry, ITreeEntry parentTreeEntry)
        {
            Guard.ArgumentNotNull(prozess, "prozess");

            var treeEntry = CreateTreeEntry(prozess.VlName, prevTreeEntry, parentTreeEntry);
            treeEntry.MitarbeiterName = prozess.VlAenderungMiNukoName;
            treeEntry.MitarbeiterNummer = prozess.VlAenderungMiNukoNr;

            // A link entry carries a calling function with the target path instead of a process
            // ID.
            SetLinkProperties(treeEntry, prozess.VlName, prozess.VlPfad);
            // Replaces the random ID from CreateTreeEntry with the process Guid, so the entry
            // keeps the identity from the export.
            treeEntry.TreeEntryUniqueID = prozess.Guid;

            return treeEntry;
        }

        public static TreeEntry CreateFolderTreeEntry(Ordner ordner, ITreeEntry prevTreeEntry, ITreeEntry parentTreeEntry)
        {
            Guard.ArgumentNotNull(ordner, "ordner");

            var treeEntry = CreateTreeEntry(ordner.OrdnerName, prevTreeEntry, parentTreeEntry);
            treeEntry.TreeEntryUniqueID = ordner.Guid;

            return treeEntry;
        }

        private static void SetLinkProperties(ITreeEntry treeEntry, string name, string targetPath)
        {
            ICallingFunction modifyFunction = new CallingFunction();
            modifyFunction.Bezeichnung = name;
            modifyFunction.FunctionKey = "VGS00001";
            modifyFunction.CallingFunctionModifyAction = "Insert";
            modifyFunction.AddFunctionParameter(VGSParameterKeys.LINK, targetPath);
            treeEntry.TreeCallingFunction = modifyFunction;
        }

        /// <summary>
        /// A new uppercase Guid is assigned; callers that need a stable identity overwrite it. A
        /// null previous or parent entry leaves that reference null.
        /// </summary>
        private static TreeEntry CreateTreeEntry(string name, ITreeEntry prevTreeEntry, ITreeEntry parentTreeEntry)
        {
            return new TreeEntry
            {
                TreeEntryName = name,
                TreeEntryUniqueID = Guid.NewGuid().ToString().ToUpper(CultureInfo.InvariantCulture),
                TreeEntryPrevUniqueID = prevTreeEntry?.TreeEntryUniqueID,
                TreeEntryParentUniqueID = parentTreeEntry?.TreeEntryUniqueID,
                TreeEntryVisibleKZ = 1
            };
        }
    }
}
