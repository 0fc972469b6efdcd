using System.Text;
using Torderel.ConfigDB.BusinessLogic;
using Torderel.ConfigDB.ErrorHandling.CdbErrorVersion;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Builds a program directory path from parts that are given, not read from the database.
    /// </summary>
    internal class DatatypeProgPathAutoLoad : DatatypeDirPathAutoLoad
    {
        public DatatypeProgPathAutoLoad()
        {
        }

        /// <summary>
        /// Create the prog-dir string based on a fixed-path and prog-dir and a prog-dir-extension.
        /// </summary>
        /// <param name="CoCoContext">used to pass in data which is needed to build the prog-dir string</param>
        /// <param name="fixedPath">path where the prog-dir is located (no entry in registry until now)</param>
        /// <param name="progDir">component specific string</param>
        /// <param name="progDirExtension">optional extension the user can set at component-setup to get different directories [e.g. 770 PP -&gt; INSTKIND Asp-700 PP]</param>
        /// <returns>the component specific prog-dir path</returns>
        public static string BuildProgPath(ConfigComponent CoCoContext, string fixedPath,
            string progDir, string progDirExtension)
        {
            // fixedPath and progDir must both be non-empty. A null for fixedPath, progDir or
            // progDirExtension throws NullReferenceException, not ConfigException.
            if (fixedPath.Length == 0 || progDir.Length == 0)
            {
                var error = new CdbErrorInvalidProgDir(null, CoCoContext.ComponentId, CoCoContext.MainVersion,
                    fixedPath, "");
                var exception = new ConfigException(error);
                throw exception;
            }

            //here we have to build the prog-path based on given pramas, because there is no entry in the registry until yet.
            var sb = new StringBuilder(fixedPath, 64);
            // Example: "C:\Prog", "Comp" and "PP" give "C:\Prog\Comp.PP". With an empty extension
            // the result is "C:\Prog\Comp". No separator is checked or removed, so a trailing
            // backslash on fixedPath gives a doubled one.
            sb.Append('\\');
            sb.Append(progDir);
            if (progDirExtension.Length != 0)
            {
                sb.Append('.');
                sb.Append(progDirExtension);
            }

            return sb.ToString();
        }
    }
}
