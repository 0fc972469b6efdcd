using System;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.BusinessLogic.QS
{
    /// <summary>
    /// Handles an import line of the form "\"name\"=-", which removes one named entry from the
    /// current key.
    /// </summary>
    internal class EntryValueDeleteHandler
        : ImportCDBFileHanlderBase
    {
        /// <summary>
        /// The entry name must be non-empty and contain no quote character.
        /// </summary>
        private const string RegExpressionPattern = "^\\s*\"(?<entry>[^\"]+)\"\\=-";

        public EntryValueDeleteHandler(ImportCDBFileInfo info) : base(RegExpressionPattern, info)
        {

        }

        #region IImportCDBFileHanlder Member

        public override void Execute()
        {
            try
            {
                if (MatchingInfo.CheckCurrentConfigKey() && MatchingInfo.CheckEntryNameInMatch())
                {
                    // A missing entry is ignored, so deleting the same entry twice is harmless.
                    if (MatchingInfo.CurrentConfigKey.ExistsEntry(MatchingInfo.entryNameInMatch))
                    {
                        MatchingInfo.CurrentConfigKey.RemoveEntry(MatchingInfo.entryNameInMatch);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and swallowed so the import continues with the next line.
                MatchingInfo.WriteExceptionError(ex);
            }
        }

        #endregion
    }
}
