namespace Torderel.Framework.PlugInModel
{
    using System;

    /// <summary>
    ///   <para>Specifies whether a plug-in decides to reflect all types on the runtime.</para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class PlugInReflectionAttribute : Attribute
    {
        /// <summary>Initializes a new instance of the <see cref="PlugInReflectionAttribute"/> class.</summary>
        /// <param name="enabled">Enables or disables type enumeration.</param>
        public PlugInReflectionAttribute(bool enabled)
        {
            // AllowMultiple is false, so an assembly carries at most one of these attributes.
            this.Enabled = enabled;
        }

        /// <summary>Gets a value indicating whether the type enumeration is enabled.</summary>
        public bool Enabled
        {
            // Setting it false stops enumeration of the assembly's public types. PublishType
            // entries and the loader's ForcePlugInReflection setting still apply.
            get;
        }
    }
}
