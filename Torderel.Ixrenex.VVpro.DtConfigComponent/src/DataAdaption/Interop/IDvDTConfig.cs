using System.Runtime.InteropServices;

namespace Torderel.DataAdaption.Interop
{
    /// <summary>
    /// The configuration component the DataTrafo tool loads for a product: initialized with the
    /// tool's console, asked for the state and the remaining runtime of a data package, destroyed
    /// at the end. Implemented by the product (ConfigComponent), called by the tool.
    /// </summary>
    [ComVisible(true)]
    [Guid("5C1F0D52-8E0B-4F43-9A55-3B9E0A6C2D71")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDvDTConfig
    {
        void initialize(IDvDTConsole pConsole, [MarshalAs(UnmanagedType.BStr)] string wszCompVersion, [MarshalAs(UnmanagedType.BStr)] string wszBuildnumber);

        DPState getDPState([MarshalAs(UnmanagedType.BStr)] string wszWorkstation, [MarshalAs(UnmanagedType.BStr)] string wszDatapath, [MarshalAs(UnmanagedType.BStr)] string wszDatacategory, DPLocation eLocation);

        int getDPRuntimeMinutes([MarshalAs(UnmanagedType.BStr)] string wszWorkstation, [MarshalAs(UnmanagedType.BStr)] string wszDatapath, [MarshalAs(UnmanagedType.BStr)] string wszDatacategory, DPLocation eLocation);

        void destroy();
    }
}
