namespace Torderel.Framework.PlugInModel
{
    using System;

    /// <summary>Indicates which attributes should be exported by plug-in.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class PlugInAttributeAttribute : Attribute
    {
        /// <summary>
        /// Both values are kept as given, null included. No validation is done, and the plug-in
        /// reading them defines their meaning.
        /// </summary>
        private readonly string attributeName;
        private readonly string attributeValue;

        /// <summary>Initializes a new instance of the <see cref="PlugInAttributeAttribute"/> class.</summary>
        /// <param name="attributeName">The name of the attribute.</param>
        /// <param name="attributeValue">The value of the attribute.</param>
        public PlugInAttributeAttribute(string attributeName, string attributeValue)
        {
            // The attribute can be applied many times to one assembly, so each name-value pair is
            // a separate instance.
            this.attributeName = attributeName;
            this.attributeValue = attributeValue;
        }

        /// <summary>Gets the attribute name.</summary>
        /// <value>
        /// <para>The property value can be <see langword="null"/>.</para> 
        /// </value>
        public string AttributeName
        {
            get
            {
                return this.attributeName;
            }
        }

        /// <summary>Gets the attribute value.</summary>
        /// <value>
        /// <para>The property value can be <see langword="null"/>.</para> 
        /// </value>
        public string AttributeValue
        {
            get
            {
                return this.attributeValue;
            }
        }
    }
}
