// ReSharper disable once CheckNamespace

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorExceptionInCpp
{
    using System.Diagnostics.CodeAnalysis;


    /// <summary>
    /// The 800-range numbers in this file are used for exceptions reported by the native layer, and
    /// each class keeps its own number.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorExcInvalidCategoryName : ConfigDBErrorBase
    {
        /// <summary>
        /// The category name is not passed, so the message for 800 stays the same whatever name was
        /// rejected.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorExcInvalidCategoryName(object sender)
            : base(sender, "800")
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorExcInvalidInstance : ConfigDBErrorBase
    {
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorExcInvalidInstance(object sender)
            : base(sender, "801")
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorExcInvalidServerName : ConfigDBErrorBase
    {
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorExcInvalidServerName(object sender)
            : base(sender, "807")
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorExcComponentIdWrongCharacter : ConfigDBErrorBase
    {
        /// <summary>
        /// The component id is passed to the base as detail text so the message can show the id
        /// that held the wrong character. It is passed on unchanged, including null or empty.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorExcComponentIdWrongCharacter(object sender, string componentid)
            : base(sender, "810", componentid)
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorExcVersionIdWrongForm : ConfigDBErrorBase
    {
        /// <summary>
        /// Unlike 810 and 814, this error takes no detail, so the rejected version id never appears
        /// in the message.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorExcVersionIdWrongForm(object sender)
            : base(sender, "813")
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorExcInvalidFilter : ConfigDBErrorBase
    {
        /// <summary>
        /// The rejected filter value is handed to the base as detail text for error 814, unchanged.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorExcInvalidFilter(object sender, string filterwert)
            : base(sender, "814", filterwert)
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorExcServerNameNotEmpty : ConfigDBErrorBase
    {
        /// <summary>
        /// 815 and 816 are opposite checks, a server name given where none may be and a name
        /// missing where one is required. Keep the two numbers distinct, because the message alone
        /// is what tells them apart.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorExcServerNameNotEmpty(object sender)
            : base(sender, "815")
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorExcServerNameEmpty : ConfigDBErrorBase
    {
        /// <summary>
        /// The detail-free constructor means the message for 816 cannot name the operation that
        /// needed the server name.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorExcServerNameEmpty(object sender)
            : base(sender, "816")
        {
        }
    }

} // namespace ConfigDB
