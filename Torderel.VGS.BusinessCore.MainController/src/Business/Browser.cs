using System.IO;

namespace Torderel.VGS.BusinessCore.MainController.Business
{
    using System;
    using System.Collections.Generic;

    public static class Browser
    {
        public static void OpenUrl(Uri url)
        {
            if (url != null)
            {
                // Quotes are removed from the address before it is wrapped in quotes, so
                // explorer.exe receives it as one argument.
                var internetCoursor = "\"" + url.AbsoluteUri.Replace("\"", string.Empty) + "\"";

                Environment.StartProcess(
                    Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Windows), "explorer.exe"),
                    new List<string> { internetCoursor });
            }
        }
    }
}
