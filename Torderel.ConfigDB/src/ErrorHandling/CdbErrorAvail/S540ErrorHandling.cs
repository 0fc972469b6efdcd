using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.Error;
using Torderel.Framework.Diagnostics;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorAvail
{
    /// <summary>
    /// Error 515, raised when a data directory cannot be renamed. Passes the old path, the new path
    /// and the new description to the base in that order, so the message text must expect them at
    /// those positions.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorRenameFailed : ConfigDBErrorBase
    {
        /// <summary>
        /// Fehler 515 - CdbErrorRenameFailed
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorRenameFailed(object sender,
            string alterDatenpfad,
            string neuerDatenpfad,
            string neueBeschreibung):
            base(sender, "515", 0, alterDatenpfad, neuerDatenpfad, neueBeschreibung)
        {
        }
    }


    /// <summary>
    /// Error 517, raised when a directory description cannot be set. The base receives the data
    /// path, the logical index and the description as details, in this order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorSetDirDescriptionFailed : ConfigDBErrorBase
    {
        /// <summary>
        /// Fehler 517 - CdbErrorSetDirDescriptionFailed
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorSetDirDescriptionFailed(object sender,
            string datenpfad,
            string logischerIndex,
            string beschreibung) :
            base(
                sender,
                "517",
                0,
                datenpfad,
                logischerIndex,
                beschreibung)
        {
        }
    }


    /// <summary>
    /// Error 518, raised for an invalid directory description. Only the data path and the logical
    /// index are passed, so the message text for 518 must not refer to a third detail.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorInvalidDirDescription : ConfigDBErrorBase
    {
        /// <summary>
        /// Fehler 518 - CdbErrorInvalidDirDescription
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorInvalidDirDescription(object sender,
            string datenpfad,
            string logischerIndex) :
            base(
                sender,
                "518",
                0,
                datenpfad,
                logischerIndex)
        {
        }
    }


    /// <summary>
    /// Error 520, raised when a removable directory was not deleted. Passes the data path and the
    /// logical index, the same pair and order as 518.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorRemovableDirNotDeleted : ConfigDBErrorBase
    {
        /// <summary>
        /// Fehler 520 - CdbErrorRemovableDirNotDeleted
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorRemovableDirNotDeleted(object sender,
            string datenpfad,
            string logischerIndex): 
            base(sender, "520", 0, datenpfad, logischerIndex)
        {
        }
    }


    /// <summary>
    /// Error 521, raised when a description is longer than allowed. The lengths arrive as strings,
    /// so the caller formats the numbers. The order is the description, then the maximum, then the
    /// actual length. A 40-character text against a limit of 32 would pass "32" and then "40".
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorDescriptionDataCategorieTooLong : ConfigDBErrorBase
    {
        /// <summary>
        /// Fehler 521 - CdbErrorDescriptionDataCategorieTooLong
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorDescriptionDataCategorieTooLong(
            object sender,
            string beschreibung,
            string maximalErlaubteLänge,
            string tatsächlicheLänge) : 
            base(sender, "521", 0, beschreibung, maximalErlaubteLänge, tatsächlicheLänge)
        {
        }
    }


    /// <summary>
    /// Error 524, raised when a description contains characters that are not allowed. Only the
    /// description itself is passed on.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorMaxDescriptionInvalidCharacters : ConfigDBErrorBase
    {
        /// <summary>
        /// Fehler 524 - CdbErrorMaxDescriptionInvalidCharacters
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorMaxDescriptionInvalidCharacters(object sender,
            string beschreibung) : 
            base(sender, "524", 0, beschreibung)
        {
        }
    }

    
    /// <summary>
    /// Error 527, raised for an out-of-range maximum data path length. The maximum comes before the
    /// minimum here, so swapping the arguments would show the bounds reversed in the message.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorMaxDataPathLengthInvalidValue : ConfigDBErrorBase
    {
        /// <summary>
        /// Fehler 527 - CdbErrorMaxDataPathLengthInvalidValue
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorMaxDataPathLengthInvalidValue(object sender,
            string wert,
            string maximalMöglicherWert,
            string minimalMöglicherWert) : 
            base(sender, "527", 0, wert, maximalMöglicherWert, minimalMöglicherWert)
        {
        }
    }


    /// <summary>
    /// Error 530, raised when data path information does not fit together. The fixed path part, the
    /// data directory and the sub path part are passed in the order they make up the path.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorDPInfosNotCorrect : ConfigDBErrorBase
    {
        /// <summary>
        /// Fehler 530 - CdbErrorDPInfosNotCorrect
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorDPInfosNotCorrect(object sender,
            string fixedpathpart,
            string datadir,
            string subpathpart) : 
            base(sender, "530", 0, fixedpathpart, datadir, subpathpart)
        {
        }
    }


    /// <summary>
    /// Error 531, raised for an unknown or invalid flag, which is passed as text.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorInvalidFlag : ConfigDBErrorBase
    {
        /// <summary>
        /// Fehler 531 - CdbErrorInvalidFlag
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorInvalidFlag(
            object sender, 
            string flag) : 
            base(sender, "531", 0, flag)
        {
        }
    }


    /// <summary>
    /// Error 533, raised when a subdirectory cannot be prepared.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorPrepareSubDirFailed : ConfigDBErrorBase
    {
        /// <summary>
        /// Fehler 533 - CdbErrorPrepareSubDirFailed
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorPrepareSubDirFailed(
            object sender, 
            string verzeichnis) : 
            base(sender, "533", 0, verzeichnis)
        {
        }
    }

    
    /// <summary>
    /// Error 535, raised when a file copy fails. The source file comes before the target file.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorFileCopyFailure : ConfigDBErrorBase
    {
        /// <summary>
        /// Fehler 535 - CdbErrorFileCopyFailure
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorFileCopyFailure(
            object sender, 
            string quelldatei, 
            string zieldatei) : 
            base(sender, "535", 0, quelldatei, zieldatei)
        {
        }
    }


    /// <summary>
    /// Error 536, raised when a settings file is already assigned to another component ID. The
    /// assigned ID is passed before the new one.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorIniNoMatchCompId : ConfigDBErrorBase
    {
        /// <summary>
        /// Fehler 536 - CdbErrorIniNoMatchCompId
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorIniNoMatchCompId(
            object sender, 
            string inidatei, 
            string bereitsZugeordneteKomponentenId, 
            string neueKomponentenId) : 
            base(sender, "536", 0, inidatei, bereitsZugeordneteKomponentenId, neueKomponentenId)
        {
        }
    }


    /// <summary>
    /// Error 540, raised for a database failure with no known cause. It carries no details beyond
    /// the sender.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorDBFailureReasonUnknown : ConfigDBErrorBase
    {
        /// <summary>
        /// Fehler 540 - CdbErrorDBFailureReasonUnknown
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorDBFailureReasonUnknown(
            object sender) : 
            base(sender, "540", 0)
        {
        }
    }


    /// <summary>
    /// Error 543, raised when the info settings file cannot be read. Only the file name is passed.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorCdbInfoIniReadFailure : ConfigDBErrorBase
    {
        /// <summary>
        /// Fehler 543 - CdbErrorCdbInfoIniReadFailure
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorCdbInfoIniReadFailure(
            object sender, 
            string datei) : 
            base(sender, "543", 0, datei)
        {
        }
    }
}
