using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorSel
{
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorGetAvailDirEntryFailure : ConfigDBErrorBase
    {
        /// <summary>
        /// Details are passed to the base positionally as machine, component, data category,
        /// logical index. Swapping them changes which value lands in each slot of code 602.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorGetAvailDirEntryFailure(object sender, string maschine, string komponente, string datenkategorie, string logischerIndex)
            : base(sender, "602", 0, maschine, komponente, datenkategorie, logischerIndex)
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorNoSuchSelEntry : ConfigDBErrorBase
    {
        /// <summary>
        /// Code 603 takes component, data category, key path, then logical index, with no machine.
        /// Here the key path comes before the index, unlike codes 608, 611 and 614.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoSuchSelEntry(object sender, string komponente, string datenkategorie, string schlüsselpfad, string logischerIndex)
            : base(sender, "603", 0, komponente, datenkategorie, schlüsselpfad, logischerIndex)
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorNotInList : ConfigDBErrorBase
    {
        /// <summary>
        /// For code 608 the logical index precedes the key path. Keep this order when calling,
        /// since all four are strings and a mix-up compiles silently.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNotInList(object sender, string maschine, string komponente, string logischerIndex, string schlüsselpfad)
            : base(sender, "608", 0, maschine, komponente, logischerIndex, schlüsselpfad)
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorSelAlreadyInConfigDB : ConfigDBErrorBase
    {
        /// <summary>
        /// Code 611 carries two logical indexes around the key path: the first after the component,
        /// the second last. Both are forwarded in exactly that order.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorSelAlreadyInConfigDB(object sender, string maschine, string komponente, string logischerIndex1, string schlüsselpfad, string logischerIndex2)
            : base(sender, "611", 0, maschine, komponente, logischerIndex1, schlüsselpfad, logischerIndex2)
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorCannotSelectInstallDir : ConfigDBErrorBase
    {
        /// <summary>
        /// Same parameter order as code 608: machine, component, logical index, key path.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorCannotSelectInstallDir(object sender, string maschine, string komponente, string logischerIndex, string schlüsselpfad)
            : base(sender, "614", 0, maschine, komponente, logischerIndex, schlüsselpfad)
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorCannotClearList : ConfigDBErrorBase
    {
        /// <summary>
        /// Code 616 passes only the key path and the logical index, in that order.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorCannotClearList(object sender, string schlüsselpfad, string logischerIndex)
            : base(sender, "616", 0, schlüsselpfad, logischerIndex)
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorCheckUserListFailure : ConfigDBErrorBase
    {
        /// <summary>
        /// Code 617 passes no details to the base.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorCheckUserListFailure(object sender)
            : base(sender, "617", 0)
        {
        }
    }
}
