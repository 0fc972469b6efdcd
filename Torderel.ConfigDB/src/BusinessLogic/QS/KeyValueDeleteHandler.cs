using System;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.BusinessLogic.QS
{
    /// <summary>
    /// Handles an import line starting with "@=-", which clears the default value of the current
    /// key.
    /// </summary>
    internal class KeyValueDeleteHandler
        : ImportCDBFileHanlderBase
    {
        private const string RegExpressionPattern = @"^\s*@\=-";

        public KeyValueDeleteHandler(ImportCDBFileInfo info) : base(RegExpressionPattern, info)
        {

        }

        #region IImportCDBFileHanlder Member

        public override void Execute()
        {
            try
            {
                if (MatchingInfo.CheckCurrentConfigKey())
                {
                    // Clearing is done by setting the value to null; the key itself stays.
                    MatchingInfo.CurrentConfigKey.Value =null;
                }
            }
            catch (Exception ex)
            {
                MatchingInfo.WriteExceptionError(ex);
            }
        }

        #endregion
    }
}
