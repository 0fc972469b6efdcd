using System;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.BusinessObjects
{
    /// <summary>
    /// Declared as Flags, yet the values are 0 to 3, so None (3) equals AccessDenied | Audit and
    /// AccessAllowed (0) cannot be tested as a bit.
    /// </summary>
    [Flags]
    [SuppressMessage("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32")]
    [SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames")]
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum AccessType : uint
    {
        AccessAllowed = 0,
        AccessDenied = 1,
        Audit = 2,
        None = 3
    }
}
