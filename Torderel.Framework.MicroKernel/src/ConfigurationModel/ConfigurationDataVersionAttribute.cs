using System;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    /// Attribute to define the version number of a ConfigurationData class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ConfigurationDataVersionAttribute : Attribute
    {
        private readonly string version;
        private string versionConverterRef;
        private Type versionConverterType;


        /// <summary>
        /// Constructor to set the Version of the ConfigurationData.
        /// </summary>
        /// <param name="version"></param>
        public ConfigurationDataVersionAttribute(string version)
        {
            this.version = version;
        }

        /// <summary>
        /// The version of the ConfigurationData.
        /// </summary>
        public string Version => version;

        /// <summary>
        /// Its meaning is not defined here; it is only a settable type stored alongside the
        /// version.
        /// </summary>
        public Type VersionConverter
        {
            get { return versionConverterType; }
            set { versionConverterType = value; }
        }


        public string VersionConverterRef
        {
            get { return versionConverterRef; }
            set { versionConverterRef = value; }
        }
    }
}
