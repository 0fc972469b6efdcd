/*
 * Declares managed wrappers for two COM classes of a SQL batch component: CMSSQLBatchClass, whose
 * methods, properties and events are extern InternalCall stubs forwarded to the native object, and
 * CMSSQLBatchCreatorClass, whose CreateMSSQLBatch takes a license key and returns an IMSSQLBatch.
 * A caller obtains an object either from the creator or directly, connects with SQLDvConnect or
 * SQLRawConnect, sets substitutes and output properties, runs ExecuteBatch or ExecuteConnBatch and
 * finally calls DisConnect, with progress reported through the four events. No fields exist, so
 * all connection and property state lives in the native object behind the runtime callable
 * wrapper. A failing native call surfaces as a COMException.
 */
namespace Torderel.Interop.PCDBMSSQLBatch711 {
    /// <summary>
    /// The event interface list is a null-separated string ending in a double null, as
    /// ComSourceInterfaces expects. Adding another source interface means inserting its full name
    /// before the terminators. Removing the terminators breaks how the runtime splits the list.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("0867E421-7BDF-4AB2-A623-9376BFC474B8")]
    [System.Runtime.InteropServices.ComSourceInterfaces("Torderel.Interop.PCDBMSSQLBatch711._IMSSQLBatchEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibType((short)6)]
    [System.Runtime.InteropServices.ClassInterface((short)0)]
    public class CMSSQLBatchClass : IMSSQLBatch2, CMSSQLBatch, _IMSSQLBatchEvents_Event, IMSSQLBatch {
        /// <summary>
        /// Every member is an extern InternalCall with no managed body. The runtime forwards the
        /// call to the native object, so all behaviour, including null handling, lives there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void getVersion([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref int major, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref int minor, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref int build, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string description);
        /// <summary>
        /// Only Skript, Server and User are required. C# honours Optional with
        /// DefaultParameterValue, so ExecuteBatch(s, "srv", "user1") sends Password "", Database
        /// "", ScriptPath ".", SQLBatchINIFile "sqlbatch.ini" and typeFile "". The object
        /// parameters have no default, so an omitted CheckSumKey, resultFile, logFile, cmdFile or
        /// ScriptTypeConst is passed as Type.Missing, which reaches native code as a VARIANT of
        /// type VT_ERROR marking the parameter as not found. Optional parameters are positional, so
        /// to give logFile alone use a named argument instead of filling every earlier slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern void ExecuteBatch([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Skript, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Server, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string User, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Database, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CheckSumKey, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue(".")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ScriptPath, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("sqlbatch.ini")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SQLBatchINIFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string typeFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object resultFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object logFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object cmdFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ScriptTypeConst);
        /// <summary>
        /// Uses a single connection string in place of the Server, User, Password and Database of
        /// ExecuteBatch, and connString itself is optional with default "", so ExecuteConnBatch(s)
        /// is a valid call. The trailing parameters have the same defaults and missing-value rules
        /// as in ExecuteBatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void ExecuteConnBatch([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Skript, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string connString, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CheckSumKey, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue(".")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ScriptPath, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("sqlbatch.ini")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SQLBatchINIFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string typeFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object resultFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object logFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object cmdFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ScriptTypeConst);
        /// <summary>
        /// The bool result is marshalled under COM rules as a VARIANT_BOOL, where 0 maps to false
        /// and any other value to true. A failing HRESULT raises an exception instead of returning
        /// false, so a false result and an exception are separate outcomes to handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern bool SQLDvConnect([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string connectionString);
        /// <summary>
        /// Takes the connection parts as four separate BSTRs instead of the single string of
        /// SQLDvConnect; a null string becomes a null BSTR rather than an empty one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        public virtual extern bool SQLRawConnect([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Server, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string User, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pwd, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Database);
        /// <summary>
        /// Takes no arguments; whether calling it without an open connection is accepted is decided
        /// in native code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        public virtual extern void DisConnect();
        /// <summary>
        /// Opens its own query from server, user and password rather than taking a connection
        /// string, and the returned BSTR is copied into a managed string and freed by the
        /// marshaller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetSQLServerVersion([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Server, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string User, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);
        /// <summary>
        /// The int result is returned as it is; path is an optional VARIANT, so omitting it sends
        /// the missing marker described for ExecuteBatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern int GetStatements([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string script, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object path);
        /// <summary>
        /// Name and value both travel as BSTRs; the meaning of a name and what happens to an
        /// existing entry of the same name are decided natively.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(29)]
        public virtual extern void SetSubstitute([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string value);
        /// <summary>
        /// Asks the native object for the value under Name; what comes back for a name that was
        /// never set is decided there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(30)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetSubstitute([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Takes a connection string, unlike GetSQLServerVersion which takes server, user and
        /// password separately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(31)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetSQLVersionString([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string connectionString);
        /// <summary>
        /// These extern events are the class side of _IMSSQLBatchEvents_Event; ComSourceInterfaces
        /// tells the runtime which native source interface delivers them, so subscribing hooks a
        /// sink on that interface.
        /// </summary>
        public virtual extern event _IMSSQLBatchEvents_StartBatchEventHandler StartBatch;
        /// <summary>
        /// Subscribed and removed like StartBatch, through the same source interface.
        /// </summary>
        public virtual extern event _IMSSQLBatchEvents_EndBatchEventHandler EndBatch;
        /// <summary>
        /// Same wiring as the other events; the delegate type fixes the arguments a handler
        /// receives.
        /// </summary>
        public virtual extern event _IMSSQLBatchEvents_ReConnectEventHandler ReConnect;
        /// <summary>
        /// The last of the four events listed for this source interface; adding an event means
        /// declaring it here and in the event interface.
        /// </summary>
        public virtual extern event _IMSSQLBatchEvents_GoExecutedEventHandler GoExecuted;
        /// <summary>
        /// From here on, members are explicit implementations of IMSSQLBatch and can be reached
        /// only through a reference of that interface type. Each signature, including marshalling
        /// attributes and defaults, must stay identical to the interface declaration, or the class
        /// will no longer satisfy it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IMSSQLBatch.getVersion([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref int major, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref int minor, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref int build, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string description);
        /// <summary>
        /// The explicit form carries no DispId of its own, and a call made through an IMSSQLBatch
        /// reference binds here, not to the public member with DispId 2, though both forward to
        /// native code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IMSSQLBatch.ExecuteBatch([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Skript, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Server, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string User, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Database, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CheckSumKey, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue(".")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ScriptPath, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("sqlbatch.ini")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SQLBatchINIFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string typeFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object resultFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object logFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object cmdFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ScriptTypeConst);
        /// <summary>
        /// Properties such as ServerName exist only on IMSSQLBatch here, not on the public class
        /// surface, so cast to IMSSQLBatch to use them.
        /// </summary>
        extern string IMSSQLBatch.ServerName {
            // Each read is a separate native get call; the returned BSTR is copied into a new
            // managed string.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The param: target attaches In and MarshalAs to the implicit value parameter of the
            // setter, which has no other place to declare them; a null value is passed as a null
            // BSTR.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Same parameters and defaults as the public ExecuteConnBatch, reached only through an
        /// IMSSQLBatch reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IMSSQLBatch.ExecuteConnBatch([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Skript, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string connString, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CheckSumKey, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue(".")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ScriptPath, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("sqlbatch.ini")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SQLBatchINIFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string typeFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object resultFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object logFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object cmdFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ScriptTypeConst);
        /// <summary>
        /// User is a separate string property from the User argument of ExecuteBatch and
        /// SQLRawConnect; how the two relate is decided natively.
        /// </summary>
        extern string IMSSQLBatch.User {
            // The return: target puts BSTR marshalling on the getter's result.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // Setting the value calls native code at once; nothing is buffered in the wrapper.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Same behaviour and bool marshalling as the public SQLDvConnect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMSSQLBatch.SQLDvConnect([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string connectionString);
        /// <summary>
        /// The password parameter is named pwd here, matching the public overload; parameter names
        /// matter to callers that use named arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IMSSQLBatch.SQLRawConnect([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Server, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string User, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pwd, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Database);
        /// <summary>
        /// Explicit twin of the public DisConnect, with the same effect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IMSSQLBatch.DisConnect();
        /// <summary>
        /// Explicit twin of the public GetSQLServerVersion; the BSTR result is converted in the
        /// same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        extern string IMSSQLBatch.GetSQLServerVersion([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Server, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string User, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);
        /// <summary>
        /// A plain string property; how the delimiter is used when output is written is decided in
        /// native code.
        /// </summary>
        extern string IMSSQLBatch.ColumnDelimiter {
            // Returns a new managed copy of the native BSTR on every read.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // Setting null sends a null BSTR, which native code may treat differently from an
            // empty string.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Same marshalling as ColumnDelimiter, a BSTR in both directions.
        /// </summary>
        extern string IMSSQLBatch.RowDelimiter {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // As with the other string setters, the value goes straight to the native object.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// An omitted path is sent as the missing VARIANT, as in the public GetStatements.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IMSSQLBatch.GetStatements([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string script, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object path);
        /// <summary>
        /// The bool is marshalled by default rules, with no MarshalAs attribute. A change here has
        /// to follow the interface's declaration.
        /// </summary>
        extern bool IMSSQLBatch.EventsEnabled {
            // Under default COM rules the value comes back as a VARIANT_BOOL, so -1 reads as true
            // and 0 as false.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Writing true sends -1 and false sends 0; the wrapper keeps no copy, so a later read
            // asks native code again.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// The getter and setter use the MSSQLBAT_FILEFORMAT enum, which is passed to native code
        /// as its underlying integer. Its member values must therefore stay in step with the type
        /// library.
        /// </summary>
        extern MSSQLBAT_FILEFORMAT IMSSQLBatch.FileFormat {
            // A C# enum can hold any value of its underlying type, so a read may yield a number
            // that is not a named MSSQLBAT_FILEFORMAT member; callers that switch on it need a
            // default branch.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter passes any integer cast to the enum, including an unnamed one, and
            // validation is left to native code.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Another VARIANT_BOOL flag with the same true and false values as EventsEnabled.
        /// </summary>
        extern bool IMSSQLBatch.OverwriteFiles {
            // Read from native code on each access.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The new value reaches native code at once; its effect on files is decided natively.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// A BSTR string property like the delimiters.
        /// </summary>
        extern string IMSSQLBatch.RSCaption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The same param: target rules as the other string setters apply.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// A VARIANT_BOOL flag; -1 means true and 0 means false on the native side.
        /// </summary>
        extern bool IMSSQLBatch.RSIncludeFields {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Same marshalling as RSIncludeFields.
        /// </summary>
        extern bool IMSSQLBatch.RSIncludeCmdStmt {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// A string property separate from ColumnDelimiter and RowDelimiter; how they differ is
        /// decided natively.
        /// </summary>
        extern string IMSSQLBatch.RSDelimiter {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // null passes as a null BSTR, as with the other string setters.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// This is a plain bool property like the other flags. Its meaning is decided entirely on
        /// the native side.
        /// </summary>
        extern bool IMSSQLBatch.Nulls {
            // Read through a native getter on every access.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // true goes across as -1 and false as 0.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

    }
    /// <summary>
    /// The value 1026 combines the FCanCreate and FAggregatable type library flags. Unlike
    /// CMSSQLBatchClass, this class does not set FLicensed.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface((short)0)]
    [System.Runtime.InteropServices.TypeLibType((short)1026)]
    [System.Runtime.InteropServices.Guid("4889B58C-44CE-435B-8BFE-CDDA762968F2")]
    public class CMSSQLBatchCreatorClass : IMSSQLBatchCreator, CMSSQLBatchCreator {
        /// <summary>
        /// LicenseKey travels as a VARIANT, and the result is marshalled as an interface pointer
        /// wrapped in a runtime callable wrapper. The caller receives IMSSQLBatch, not the class,
        /// so the properties declared there are directly usable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IMSSQLBatch CreateMSSQLBatch([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object LicenseKey);
    }
}
