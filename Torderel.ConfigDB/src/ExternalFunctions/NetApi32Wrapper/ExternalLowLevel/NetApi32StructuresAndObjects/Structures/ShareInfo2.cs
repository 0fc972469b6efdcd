namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures
{
    #region Using Directives

    using System.Runtime.InteropServices;

    #endregion

    /// <summary>
    ///     Die eigentlichen Daten für jede Freigabe werden von der Funktion NetShareEnum als SHARE_INFO_2-Struktur geliefert.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct ShareInfo2
    {
        #region Fields

        /// <summary>
        ///     Der Netzwerkname der Freigabe.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)] public string Netname;

        /// <summary>
        ///     Der Typ der Freigabe.
        /// </summary>
        public uint Type;

        /// <summary>
        ///     Der Kommentar zur Freigabe.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)] public string Remark;

        /// <summary>
        ///     Die Berechtigungen der Freigabe.
        /// </summary>
        public uint Permissions;

        /// <summary>
        ///     Die maximale Anzahl gleichzeitiger Verbindungen zur Freigabe, oder 0xffffffff, wenn die Anzahl
        ///     unbegrenzt ist.
        /// </summary>
        public uint Maxuses;

        /// <summary>
        ///     Die Anzahl der aktuell mit der Freigabe verbundenen Benutzer.
        /// </summary>
        public uint Currentuses;

        /// <summary>
        ///     Der lokale Pfad der Freigabe auf dem Server.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)] public string Path;

        /// <summary>
        ///     Das Passwort der Freigabe.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)] public string Passwd;

        #endregion Fields

        #region Constructors and Destructors

        /// <summary>
        ///     Initialisiert eine neue Instanz des<see cref="ShareInfo2" />Typ.
        /// </summary>
        /// <param name="netname">Der Netzwerkname der Freigabe.</param>
        /// <param name="sharetype">Der Typ der Freigabe.</param>
        /// <param name="remark">Der Kommentar zur Freigabe.</param>
        /// <param name="permissions">Die Berechtigungen der Freigabe.</param>
        /// <param name="maxuses">
        ///     Die maximale Anzahl gleichzeitiger Verbindungen zur Freigabe, oder 0xffffffff, wenn die Anzahl
        ///     unbegrenzt ist.
        /// </param>
        /// <param name="currentuses">Die Anzahl der aktuell mit der Freigabe verbundenen Benutzer.</param>
        /// <param name="path">Der lokale Pfad der Freigabe auf dem Server.</param>
        /// <param name="passwd">Das Passwort der Freigabe.</param>
        public ShareInfo2(
            string netname,
            uint sharetype,
            string remark,
            uint permissions,
            uint maxuses,
            uint currentuses,
            string path,
            string passwd)
        {
            // The order of the field declarations, not of these assignments, sets the native
            // layout. That layout must match SHARE_INFO_2, and the strings are marshalled as
            // pointers to UTF-16 text.
            this.Netname = netname;
            this.Type = sharetype;
            this.Remark = remark;
            this.Permissions = permissions;
            // 0xffffffff is uint.MaxValue and stands for an unlimited number of connections.
            this.Maxuses = maxuses;
            this.Currentuses = currentuses;
            this.Path = path;
            this.Passwd = passwd;
        }

        #endregion Constructors and Destructors

        #region Public Methods

        /// <summary>
        ///     Liefert den Netzwerknamen der Freigabe.
        /// </summary>
        /// <returns>Der Netzwerkname.</returns>
        public override string ToString()
        {
            // This returns null when Netname is not set.
            return this.Netname;
        }

        #endregion
    }
}
