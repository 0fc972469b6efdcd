using System;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    /// Attributes a data type within configuration data to be serialized.
    /// </summary>
    /// <remarks>
    /// Data contained in configuration data that is instance of a type which is attributed with this
    /// attribute will get serialized prior to encryption (if encryption is used).
    /// </remarks>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ConfigurationSerializableAttribute : Attribute
    {
        /// <summary>
        /// Serialization and encryption of the marked type happen elsewhere; this attribute only
        /// carries the settings.
        /// </summary>
        private readonly Type serialType;
        private bool useTokenReplacer;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationSerializableAttribute"/> class.
        /// </summary>
        /// <param name="serializableType">
        /// The type of data within the configuration data that should be serialized.
        /// </param>
        public ConfigurationSerializableAttribute(Type serializableType)
        {
            serialType = serializableType;
        }

        /// <summary>
        /// Gets the type of data within the configuration data that should be serialized.
        /// </summary>
        /// <value>The type of serializable data.</value>
        public Type SerializableType
        {
            get { return serialType; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a token replacer should get used when serializing.
        /// </summary>
        /// <value>If set to <c>true</c> a token replacer gets used when serializing data.</value>
        public bool UseTokenReplacer
        {
            // Defaults to false until set through the named attribute argument.
            get { return useTokenReplacer; }
            set { useTokenReplacer = value; }
        }
    }
}
