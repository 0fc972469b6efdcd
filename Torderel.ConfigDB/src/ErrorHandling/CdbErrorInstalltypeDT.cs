using Torderel.ConfigDB.ErrorHandling;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling
{
  namespace CdbErrorDTInstalltype
  {
    /// <summary>
    /// Error 1862, raised when the server machine name of the installation settings is empty; it
    /// carries no message argument.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTInstalltypeServerMachinenameEmpty : ConfigDBErrorBase
    {
      /// <summary>
      /// Passes only the sender, so the message text for 1862 must need no placeholder.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTInstalltypeServerMachinenameEmpty(object sender)
        : base(sender, "1862", 0)
      {
      }
    }

    /// <summary>
    /// Error 1863, the workstation counterpart of 1862, raised when the workstation machine name is
    /// empty.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTInstalltypeWorkstationMachinenameEmpty : ConfigDBErrorBase
    {
      /// <summary>
      /// No argument is forwarded; the 0 passed to the base is the same for every error in this
      /// file.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTInstalltypeWorkstationMachinenameEmpty(object sender)
        : base(sender, "1863", 0)
      {
      }
    }

    /// <summary>
    /// Error 1864 for an installation kind that is not recognised.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTInstalltypeInvalidInstallkind : ConfigDBErrorBase
    {
      /// <summary>
      /// The rejected installation kind is forwarded as the single message argument, boxed to
      /// object.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTInstalltypeInvalidInstallkind(
        object sender,
        string installationstyp)
        : base(sender, "1864", 0, installationstyp)
      {
      }
    }
  }
}
