using System;

namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// list of extension node paths
    /// </summary>
    public static class ExtensionNodeBasePaths
    {
        /// <summary>
        /// base path for csharp datatype nodes within extension node
        /// </summary>
        public const String TechnicalDatatypeBasePathCsharp = "standarddatenfeld/datentypprogrammierung/cs/";

        /// <summary>
        /// base path for C++ datatype nodes within extension node
        /// </summary>
        public const String TechnicalDatatypeBasePathCpp = "standarddatenfeld/datentypprogrammierung/cpp/";

        /// <summary>
        /// base path for DevScript datatype nodes within extension node
        /// </summary>
        public const String TechnicalDatatypeBasePathTorderelScript = "standarddatenfeld/datentypprogrammierung/ds/";

        /// <summary>
        /// base path for Java datatype nodes within extension node
        /// </summary>
        public const String TechnicalDatatypeBasePathJava = "standarddatenfeld/datentypprogrammierung/jav/";

        /// <summary>
        /// base path for sql datatype nodes within extension node
        /// </summary>
        public const String TechnicalDatatypeBasePathSql = "standarddatenfeld/datentypspeicherung/sql/";

        /// <summary>
        /// base path for unicode sql datatype nodes within extension node
        /// </summary>
        public const String TechnicalDatatypeBasePathSqlUnicode = "standarddatenfeld/datentypspeicherung/sqlunicode/";

        /// <summary>
        /// base path for xml datatype nodes within extension node
        /// </summary>
        public const String TechnicalDatatypeBasePathXml = "standarddatenfeld/datentypspeicherung/xml/";
    }
}
