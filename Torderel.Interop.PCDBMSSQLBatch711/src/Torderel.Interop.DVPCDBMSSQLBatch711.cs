namespace Torderel.Interop.PCDBMSSQLBatch711
{
    /// <summary>
    /// IMSSQLBatch is a COM import: the runtime binds calls by the DispId on each member, so a
    /// member's DispId must match the native type library or the call reaches a different member or
    /// fails. TypeLibType 4160 combines the dual and dispatchable flags, so the interface can be
    /// reached through dispatch as well as the vtable.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("0D53CC02-ED29-4624-8538-2DE6DA8F0796")]
    [global::System.Runtime.InteropServices.TypeLibType( ((short)(4160)))]
    public interface IMSSQLBatch
    {
        /// <summary>
        /// getVersion returns all four values through ref parameters marked In and Out, so the
        /// caller must pass initialized variables. Whatever values the native side writes back
        /// replace them.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1)]
        void getVersion([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Out()] ref int major, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Out()] ref int minor, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Out()] ref int build, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Out(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string description);
        
        /// <summary>
        /// Parameters marked Optional with DefaultParameterValue may be left out by callers. The
        /// default then passed is the literal shown: an empty password or database, "." for
        /// ScriptPath, and "sqlbatch.ini" for the INI file. Object parameters without a default are
        /// marshalled as VARIANTs through UnmanagedType.Struct, so a caller may pass a string, a
        /// number or nothing for them. Parameter order is positional across the COM boundary, so it
        /// must not be changed.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(2)]
        void ExecuteBatch([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Skript, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Server, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string User, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Password, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Database, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CheckSumKey, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue(".")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ScriptPath, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue("sqlbatch.ini")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string SQLBatchINIFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string typeFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object resultFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object logFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object cmdFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object ScriptTypeConst);
        
        /// <summary>
        /// The getter and setter of ServerName share DispId 3, as every property accessor here
        /// shares its property's id.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(3)]
        string ServerName
        {
            [global::System.Runtime.InteropServices.DispId(3)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [global::System.Runtime.InteropServices.DispId(3)] [param: global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        /// <summary>
        /// ExecuteConnBatch takes the same trailing options as ExecuteBatch, with the same defaults
        /// and the same VARIANT parameters. A single connString replaces the separate server, user,
        /// password and database arguments. Keep both parameter lists in step with the native
        /// signature.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(4)]
        void ExecuteConnBatch([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Skript, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string connString, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CheckSumKey, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue(".")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ScriptPath, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue("sqlbatch.ini")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string SQLBatchINIFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string typeFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object resultFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object logFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object cmdFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object ScriptTypeConst);
        
        [global::System.Runtime.InteropServices.DispId(5)]
        string User
        {
            [global::System.Runtime.InteropServices.DispId(5)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [global::System.Runtime.InteropServices.DispId(5)] [param: global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        /// <summary>
        /// SQLDvConnect returns its result as a bool. Its return value carries no VariantBool
        /// marshalling attribute, unlike the bool properties below, so the default bool marshalling
        /// applies to it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(6)]
        bool SQLDvConnect([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string connectionString);
        
        /// <summary>
        /// SQLRawConnect takes its four credentials and database as BSTRs in the order shown, and
        /// every one of them is required here. The password name differs from the one used in
        /// ExecuteBatch, but the position is what matters across COM.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(7)]
        bool SQLRawConnect([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Server, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string User, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pwd, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Database);
        
        /// <summary>
        /// DisConnect takes no arguments and returns nothing. Any failure reported by the native
        /// side reaches the caller as a COMException rather than a return value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(8)]
        void DisConnect();
        
        /// <summary>
        /// GetSQLServerVersion takes server, user and password directly as BSTRs, with no database
        /// and no optional parameters. The version string is returned as a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(9)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetSQLServerVersion([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Server, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string User, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);
        
        /// <summary>
        /// ColumnDelimiter and RowDelimiter are BSTR properties whose get and set share one DispId.
        /// That is how COM pairs the propget and propput accessors of a single property.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(10)]
        string ColumnDelimiter
        {
            [global::System.Runtime.InteropServices.DispId(10)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [global::System.Runtime.InteropServices.DispId(10)] [param: global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [global::System.Runtime.InteropServices.DispId(11)]
        string RowDelimiter
        {
            [global::System.Runtime.InteropServices.DispId(11)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [global::System.Runtime.InteropServices.DispId(11)] [param: global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        /// <summary>
        /// GetStatements returns an int. Its path argument is an optional VARIANT with no declared
        /// default, so leaving it out passes a missing value rather than an empty string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(12)]
        int GetStatements([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string script, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object path);
        
        /// <summary>
        /// This bool property and the other VariantBool properties marshal as VARIANT_BOOL, where
        /// true is -1 and false is 0. Changing the MarshalAs attribute would pass a differently
        /// sized or valued boolean to the native side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(13)]
        bool EventsEnabled
        {
            [global::System.Runtime.InteropServices.DispId(13)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.VariantBool)] get;
            [global::System.Runtime.InteropServices.DispId(13)] [param: global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.VariantBool)] set;
        }
        
        /// <summary>
        /// FileFormat uses the MSSQLBAT_FILEFORMAT type, which carries no explicit marshalling
        /// attribute, so the default marshalling for that type applies.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(14)]
        MSSQLBAT_FILEFORMAT FileFormat
        {
            [global::System.Runtime.InteropServices.DispId(14)] get;
            [global::System.Runtime.InteropServices.DispId(14)] [param: global::System.Runtime.InteropServices.In()] set;
        }
        
        [global::System.Runtime.InteropServices.DispId(15)]
        bool OverwriteFiles
        {
            [global::System.Runtime.InteropServices.DispId(15)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.VariantBool)] get;
            [global::System.Runtime.InteropServices.DispId(15)] [param: global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.VariantBool)] set;
        }
        
        [global::System.Runtime.InteropServices.DispId(16)]
        string RSCaption
        {
            [global::System.Runtime.InteropServices.DispId(16)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [global::System.Runtime.InteropServices.DispId(16)] [param: global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [global::System.Runtime.InteropServices.DispId(17)]
        bool RSIncludeFields
        {
            [global::System.Runtime.InteropServices.DispId(17)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.VariantBool)] get;
            [global::System.Runtime.InteropServices.DispId(17)] [param: global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.VariantBool)] set;
        }
        
        [global::System.Runtime.InteropServices.DispId(18)]
        bool RSIncludeCmdStmt
        {
            [global::System.Runtime.InteropServices.DispId(18)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.VariantBool)] get;
            [global::System.Runtime.InteropServices.DispId(18)] [param: global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.VariantBool)] set;
        }
        
        [global::System.Runtime.InteropServices.DispId(19)]
        string RSDelimiter
        {
            [global::System.Runtime.InteropServices.DispId(19)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [global::System.Runtime.InteropServices.DispId(19)] [param: global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [global::System.Runtime.InteropServices.DispId(20)]
        bool Nulls
        {
            [global::System.Runtime.InteropServices.DispId(20)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.VariantBool)] get;
            [global::System.Runtime.InteropServices.DispId(20)] [param: global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.VariantBool)] set;
        }
    }
    
    /// <summary>
    /// IMSSQLBatch2 extends IMSSQLBatch under its own interface identifier. The members it
    /// redeclares with "new" reuse the base DispIds, so a call through either interface reaches the
    /// same native entry. Any change to a shared member's signature must be made in both
    /// declarations.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("80ED3C36-A41E-4B5B-9AC0-E56C4153DED5")]
    [global::System.Runtime.InteropServices.TypeLibType( ((short)(4160)))]
    public interface IMSSQLBatch2 : Torderel.Interop.PCDBMSSQLBatch711.IMSSQLBatch
    {
        [global::System.Runtime.InteropServices.DispId(1)]
        new void getVersion([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Out()] ref int major, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Out()] ref int minor, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Out()] ref int build, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Out(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string description);
        
        [global::System.Runtime.InteropServices.DispId(2)]
        new void ExecuteBatch([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Skript, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Server, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string User, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Password, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Database, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CheckSumKey, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue(".")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ScriptPath, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue("sqlbatch.ini")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string SQLBatchINIFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string typeFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object resultFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object logFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object cmdFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object ScriptTypeConst);
        
        [global::System.Runtime.InteropServices.DispId(4)]
        new void ExecuteConnBatch([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Skript, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string connString, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CheckSumKey, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue(".")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ScriptPath, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue("sqlbatch.ini")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string SQLBatchINIFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string typeFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object resultFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object logFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object cmdFile, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object ScriptTypeConst);
        
        [global::System.Runtime.InteropServices.DispId(6)]
        new bool SQLDvConnect([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string connectionString);
        
        [global::System.Runtime.InteropServices.DispId(7)]
        new bool SQLRawConnect([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Server, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string User, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pwd, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Database);
        
        [global::System.Runtime.InteropServices.DispId(8)]
        new void DisConnect();
        
        [global::System.Runtime.InteropServices.DispId(9)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        new string GetSQLServerVersion([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Server, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string User, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);
        
        [global::System.Runtime.InteropServices.DispId(12)]
        new int GetStatements([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string script, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object path);
        
        /// <summary>
        /// SetSubstitute sits at DispId 29, after a gap from the base interface's last id of 20.
        /// The ids are fixed by the native library, so they must not be renumbered to close the
        /// gap.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(29)]
        void SetSubstitute([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string value);
        
        /// <summary>
        /// GetSubstitute looks up a value by the same Name used in SetSubstitute and returns it as
        /// a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(30)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetSubstitute([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// GetSQLVersionString takes a full connection string. GetSQLServerVersion instead takes
        /// server, user and password separately.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(31)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetSQLVersionString([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string connectionString);
    }
    
    /// <summary>
    /// IMSSQLBatchCreator is declared with InterfaceType 1, which is an IUnknown-only interface
    /// with no dispatch. Its members bind purely by vtable order, so adding, removing or reordering
    /// members here breaks calls into the native object.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("C38DBAB4-C644-4C3E-B8AD-075EED7CEF6B")]
    [global::System.Runtime.InteropServices.InterfaceType( ((short)(1)))]
    [global::System.Runtime.InteropServices.TypeLibType( ((short)(256)))]
    public interface IMSSQLBatchCreator
    {
        /// <summary>
        /// The batch object comes back as the base IMSSQLBatch. To reach the substitution and
        /// version-string members, cast the result to IMSSQLBatch2. A cast on a COM object performs
        /// a QueryInterface, and it throws InvalidCastException if the object does not implement
        /// that interface.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        Torderel.Interop.PCDBMSSQLBatch711.IMSSQLBatch CreateMSSQLBatch([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object LicenseKey);
    }
}
