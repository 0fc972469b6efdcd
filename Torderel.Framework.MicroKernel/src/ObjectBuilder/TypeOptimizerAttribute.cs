namespace Torderel.Framework.ObjectBuilder
{
    using System;

    /// <summary>
    /// Regelt, ob nur Custom-Attributes (entweder nur alle oder die von Torderel) mittels
    /// Reflection in die Typ-Konfiguration aufgenommen werden.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class TypeOptimizerAttribute : Attribute
    {
        /// <summary>
        /// Gibt an ob ausschließlich Attribute von Torderel verwendet werden.
        /// </summary>
        public bool TorderelAttributesOnly
        {
            get
            {
                return this.torderelAttributesOnly;
            }

            set
            {
                this.torderelAttributesOnly = value;
            }
        }

        /// <summary>
        /// Gibt an, ob Attribute auch aus von diesem Typ abgeleiteten
        /// Typen verwendet werden.
        /// </summary>
        public bool Inherited
        {
            get
            {
                return this.inherited;
            }

            set
            {
                this.inherited = value;
            }
        }

        #region Fields

        /// <summary>
        /// Standardmäßig werden ausschließlich Attribute von Torderel verwendet.
        /// </summary>
        private bool torderelAttributesOnly = true;

        /// <summary>
        /// Standardmäßig werden alle sowie alle Attribute in abgeleiteten Typen verwendet.
        /// </summary>
        private bool inherited = true;

        #endregion
    }
}
