using System;
using System.IO;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling.CdbErrorDirpath;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Datatype DirPathCompose.
    /// 
    /// This datatype ("DirPathCompose") is made for composing a path out of 
    /// a list of pathparts.
    /// The first pathpart has to be the startpoint, from where the path is to compose
    /// (i.e. you can give a pathpart "c:\windows" or even "hklm:\..\temp" as an startpoint).
    /// </summary>
    internal class DatatypeDirPathCompose : DatatypeDirPath
    {
        /// <summary>
        /// Composes the path from the given parts.
        /// </summary>
        /// <param name="pathParts">the start point followed by the parts to append</param>
        /// <exception cref="Torderel.ConfigDB.ErrorHandling.CdbErrorDirpath.CdbErrorUnknownPathType"/>
        public DatatypeDirPathCompose(params object[] pathParts)
        {
            string stringToUse;

            // The first part is the start point, so without it no path can be composed.
            if (null == pathParts || pathParts.Length == 0 || pathParts[0] == null)
            {
                ErrorHandling.CdbErrorDirpath.CdbErrorUnknownPathType c =
                    new CdbErrorUnknownPathType(this, null);

                throw new ConfigException(c);
            }

            stringToUse = pathParts[0].ToString();
            // A trailing backslash makes Path.Combine treat the start as a directory, e.g.
            // "c:\windows" becomes "c:\windows\".
            if (false == stringToUse.EndsWith(@"\", StringComparison.Ordinal))
            {
                stringToUse = stringToUse + @"\";
            }

            for (int i = 1; i < pathParts.Length; i++)
            {
                // Trimming backslashes keeps later parts relative, so Path.Combine does not let a
                // rooted part replace the path built so far. A null later part throws here.
                stringToUse = Path.Combine(stringToUse, pathParts[i].ToString().Trim('\\'));
            }
            this.InitDatatypeDirPath(stringToUse);
        }
    }
}
