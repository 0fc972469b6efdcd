using System;
using System.Runtime.InteropServices;

namespace Torderel.SiPa.AuthTok.SmartCard;

/// <summary>
/// CRYPT_KEY_PROV_INFO of wincrypt.h: where the private key of a certificate lives.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct CryptKeyProvInfo
{
    [MarshalAs(UnmanagedType.LPWStr)]
    public string pwszContainerName;

    [MarshalAs(UnmanagedType.LPWStr)]
    public string pwszProvName;

    public uint dwProvType;

    public uint dwFlags;

    public uint cProvParam;

    public IntPtr rgProvParam;

    public uint dwKeySpec;
}
