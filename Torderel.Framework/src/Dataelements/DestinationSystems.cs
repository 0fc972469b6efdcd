namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// Enum containing destination system related stuff.
    /// </summary>
    public enum DestinationSystems
    {
        /// <summary>
        /// destination system name "ProgrammingCpp"
        /// </summary>
        ProgrammingCpp,

        /// <summary>
        /// destination system name "ProgrammingCSharp"
        /// </summary>
        ProgrammingCSharp,

        /// <summary>
        /// destination system name "ProgrammingJava"
        /// </summary>
        ProgrammingJava,

        /// <summary>
        /// destination system name "StorageSql"
        /// </summary>
        StorageSql,

        /// <summary>
        /// destination system name "StorageSqlUnicode"
        /// </summary>
        StorageSqlUnicode,

        /// <summary>
        /// destination system name "StorageXml"
        /// </summary>
        StorageXml,

        /// <summary>
        /// destination system name "ProgrammingTorderelScript"
        /// </summary>
        ProgrammingTorderelScript,
    }
}
