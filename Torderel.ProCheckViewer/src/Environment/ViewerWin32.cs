using System;
using System.Collections.Generic;
using System.Text;
using Torderel.VGS.BusinessCore.MainController.Business;

namespace Torderel.ProCheckViewer.Environment
{
    internal static class ViewerWin32
    {
        private const string ViewerUpgradeGuid = "{7E80C7F8-4A54-406A-A678-FC60CC244522}";

        private static string InstalledViewerProductCode
        {
            get
            {
                // 39 characters hold a braced GUID (38) plus the terminator.
                var sb = new StringBuilder(39);
                // Index 0 yields only the first related product. Any non-zero result, including no
                // product found, gives null.
                return NativeMethods.MsiEnumRelatedProducts(ViewerUpgradeGuid, 0, 0, sb) != 0 ? null : sb.ToString();
            }
        }

        public static bool IsInstalled => !string.IsNullOrEmpty(InstalledViewerProductCode);

        public static void Uninstall()
        {
            // /x uninstalls the product code, and /passive shows only progress without prompts.
            Torderel.VGS.BusinessCore.MainController.Business.Environment.StartProcess(System.IO.Path.Combine(global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.System),
                @"msiexec.exe"), new List<string> { "/x", InstalledViewerProductCode, "/passive" });
        }
    }
}
