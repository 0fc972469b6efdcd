using System;

namespace Torderel.VGS.Services.Interface
{
    /// <summary>
    /// Names of views for ShowDialog.
    /// </summary>
    public static class ViewKeys
    {
        #region Constants

        /// <summary>
        /// A fully qualified type name. If the view's namespace or class is renamed, this string
        /// must be changed with it.
        /// </summary>
        public const String ProcessReleaseExtendedView = "Torderel.VGS.Services.DialogMessages.View.ProcessReleaseExtendedView";

        #endregion Constants
    }
}
