using System;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.BusinessLogic.QS
{
    /// <summary>
    /// Handles an import line of the form "[-path]", which removes the current key and everything
    /// below it.
    /// </summary>
    internal class KeyPathDeleteHandler
        : ImportCDBFileHanlderBase
    {
        private const string RegExpressionPattern = @"^\s*\[-(?<keypath>.+)\]\s*$";

        public KeyPathDeleteHandler(ImportCDBFileInfo info) : base(RegExpressionPattern, info)
        {

        }

        #region IImportCDBFileHanlder Member

        public override void Execute()
        {
            try
            {
                // Removal is skipped when there is no current key or the key is already absent, so
                // a repeated delete line is a no-op.
                if (MatchingInfo.CheckCurrentConfigKey() && MatchingInfo.CurrentConfigKey.ExistsKey(string.Empty))
                {
                    MatchingInfo.CurrentConfigKey.RemoveKey(string.Empty);
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and swallowed so one bad line does not stop the import.
                MatchingInfo.WriteExceptionError(ex);
            }
        }

        #endregion
    }
}
