namespace Torderel.Framework.PlugInModel
{
    using System;

    /// <summary>
    ///   <para>Specifies an assembly attribute to publish a type outside the source assembly.</para>
    /// </summary>
    /// <remarks> <para><b>Usage:</b> <br /> This attribute is useful if you want to provide only specific publicly available part of your assembly. </para> </remarks>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class PublishTypeAttribute : Attribute
    {
        /// <summary>Initializes a new instance of the <see cref="PublishTypeAttribute"/> class.</summary>
        /// <param name="typeToPublish">Specifies the type to publish. The value must not be <see langword="null" />.</param>
        public PublishTypeAttribute([Diagnostics.NotNull] Type typeToPublish)
        {
            // The constructor does not check for null, so an attribute built with a null type is
            // kept as is; ExtractExportedTypes in AssemblyPlugIn skips such entries.
            this.TypeToPublish = typeToPublish;
        }

        /// <summary>Gets the type to publish.</summary>
        /// <value>
        ///   <para>The property value must not be  <see langword="null" />.</para>
        /// </value>
        [Diagnostics.NotNull]
        public Type TypeToPublish
        {
            // Read-only auto-property, set only by the constructor.
            get;
        }
    }
}
