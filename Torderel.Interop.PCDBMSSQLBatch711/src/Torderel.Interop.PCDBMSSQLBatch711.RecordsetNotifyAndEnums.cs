namespace Torderel.Interop.PCDBMSSQLBatch711 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM callback interface the native batch runner invokes while streaming results. Declared
    /// IUnknown-only, so the methods are called through the vtable in declaration order and must
    /// not be reordered, added in between or removed.
    /// </summary>
    [ComImport()]
    [Guid("05EF0F0B-D5F1-43AC-9682-EFE839A0EEC0")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRecordsetNotify {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void BeginRecordset([In()] int id);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void EndRecordset([In()] int id, [In()] int count);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void FetchFields([In()] int id, [In()] System.Array Fieldlist);

        /// <summary>
        /// Setting cancel to true on return is how the handler asks the native side to skip the
        /// field; it is passed by reference so the callee's write travels back.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void BeforeFetchBLOB([In()] int id, [In()] int row, [In()] [MarshalAs(UnmanagedType.BStr)] string col, [In()] int ColID, [In()] [Out()] ref bool cancel);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void AfterFetchBLOB([In()] int id, [In()] int row, [In()] [MarshalAs(UnmanagedType.BStr)] string col, [In()] int ColID, [In()] System.Array blob);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void AfterFetchRow([In()] int id, [In()] int row, [In()] System.Array rowlist);

        /// <summary>
        /// Called before each row with the same by-reference cancel flag as BeforeFetchBLOB.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void BeforeFetchRow([In()] int id, [In()] int row, [In()] [Out()] ref bool cancel);
    }

    /// <summary>
    /// Cancel levels run from none to complete; the numeric values cross the COM boundary and must
    /// stay as they are.
    /// </summary>
    [Guid("C529256C-0628-450A-8A52-C8C2509A7151")]
    public enum MSSQLBAT_CANCEL {

        NO_CANCEL = 0,

        BATCH_CANCEL = 1,

        SCRIPT_CANCEL = 2,

        COMPLETE_CANCEL = 3,
    }

    [Guid("FBF27FE8-BDCC-4DDD-8CD9-6F942665CE9C")]
    public enum MSSQLBAT_DATATYPE {
        DT_UNKNOWN = 0,
        DT_TEXT = 1,
        DT_CHAR = 2,
        DT_BLOB = 3,
        DT_BINARY = 4,
        DT_DOUBLE = 5,
        DT_NUMERIC = 6,
        DT_INT = 7,
        DT_BIGINT = 8,
        DT_TIMESTAMP = 9,
        DT_DATETIME = 10,
    }

    /// <summary>
    /// Error codes start at 0x200 and run without gaps; the native component reports these exact
    /// values.
    /// </summary>
    [Guid("A8D37EB6-7C83-41E3-927D-A641358B2AB4")]
    public enum MSSQLBAT_ERROR {

        RESULT_FILE = 0x200,

        UNKNOWN = 0x201,

        CHECKSUM = 0x202,

        DATABASE_NOEXIST = 0x203,

        MISSING_SERVER = 0x204,

        CONNECT_FAILED = 0x205,

        MISSING_SCRIPT = 0x206,

        LOG_FILE = 0x207,

        FILE_NOT_FOUND = 0x208,

        NO_TORDEREL_USER = 0x209,

        CHECKSUM_NOT_EXIST = 0x20A,

        CMD_FILE = 0x20B,

        INTERNAL_ERROR = 0x20C,

        CHECKSUM_SCRIPT = 0x20D,

        BATCH_ERROR = 0x20E,

        SEH_EXCEPTION = 0x20F,

        USER_CANCEL = 0x210,

        DMO_INIT = 0x211,

        WIN32_ERROR = 0x212,

        FILE_HANDLE_ERROR = 0x213,

        TIMEOUT = 0x214,

        SECURITY_ERROR = 0x215,

        DECRYPT_ERROR = 0x216,

        INIT_DECRYPTION = 0x217,

        BROKEN_CONNECTION = 0x218,
    }

    [Guid("1B98C021-6BCB-414C-B7BE-768D25BA054F")]
    public enum MSSQLBAT_FILEFORMAT {

        ANSI_FORMAT = 0,

        UNICODE_FORMAT = 1,

        XML_FORMAT = 2,
    }

    /// <summary>
    /// Script source kinds kept as short constants in an abstract class instead of an enum, so
    /// callers pass the raw 16-bit value.
    /// </summary>
    [Guid("8252185F-176E-40AC-B2BE-7EB84492DB1F")]
    public abstract class ScriptTypeConsts {

        public const short g_cFilename = 0;

        public const short g_cScriptInMemory = 1;

        public const short g_cListInMemory = 2;
    }

    [ComVisible(false)]
    public delegate void IRecordsetNotify_BeginRecordsetEventHandler([In()] int id);

    [ComVisible(false)]
    public delegate void IRecordsetNotify_EndRecordsetEventHandler([In()] int id, [In()] int count);

    [ComVisible(false)]
    public delegate void IRecordsetNotify_FetchFieldsEventHandler([In()] int id, [In()] System.Array Fieldlist);

    [ComVisible(false)]
    public delegate void IRecordsetNotify_BeforeFetchBLOBEventHandler([In()] int id, [In()] int row, [In()] [MarshalAs(UnmanagedType.BStr)] string col, [In()] int ColID, [In()] [Out()] ref bool cancel);

    [ComVisible(false)]
    public delegate void IRecordsetNotify_AfterFetchBLOBEventHandler([In()] int id, [In()] int row, [In()] [MarshalAs(UnmanagedType.BStr)] string col, [In()] int ColID, [In()] System.Array blob);

    [ComVisible(false)]
    public delegate void IRecordsetNotify_AfterFetchRowEventHandler([In()] int id, [In()] int row, [In()] System.Array rowlist);

    [ComVisible(false)]
    public delegate void IRecordsetNotify_BeforeFetchRowEventHandler([In()] int id, [In()] int row, [In()] [Out()] ref bool cancel);

    /// <summary>
    /// The handler writes a cancel level back through the by-reference argument; NO_CANCEL lets the
    /// run continue.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IMSSQLBatchEvents_GoExecutedEventHandler([In()] int count, [In()] int totalCount, [In()] [MarshalAs(UnmanagedType.BStr)] string statement, [In()] [Out()] ref MSSQLBAT_CANCEL cancel);
}
