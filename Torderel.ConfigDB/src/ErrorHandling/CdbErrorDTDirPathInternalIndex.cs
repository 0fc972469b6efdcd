using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling
{
  namespace CdbErrorDTDirPathInternalIndex
  {
    /// <summary>
    /// Error 1852 for an internal index of a data path that is below the minimum (1); the index
    /// text fills the single placeholder.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTValueForInternalIndexNotAllowed : ConfigDBErrorBase
    {
      public CdbErrorDTValueForInternalIndexNotAllowed(object sender, string index)
        : base(sender, "1852", 0, index)
      {
      }
    }
  }
}
