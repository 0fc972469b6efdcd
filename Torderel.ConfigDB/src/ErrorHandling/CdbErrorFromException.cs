namespace Torderel.ConfigDB.ErrorHandling
{
    using System;

    using Torderel.ConfigDB.Error;
    using Torderel.Framework.Diagnostics;

    /// <summary>
    /// Hier schmeißen Fehler rein, wo einfach so ne Exception gefangen wurde.
    /// </summary>
    /// <example>
    /// try
    /// { } 
    /// catch (Exception ex) 
    /// { 
    ///		ConfigDbError configDBError = new CdbErrorFromException(this, ex);
    ///     . . .
    ///     throw new ConfigDbExceptionBase(configDBError);
    /// }
    /// </example>
    internal class CdbErrorFromException : ConfigDBErrorBase
    {
        #region Constructors

        /// <summary>
        /// 4711 only selects the fixed-text constructor. The text is the exception message, and the
        /// number is the framework exception's Id.
        /// </summary>
        public CdbErrorFromException(object sender, ConfigException ex)
            : base(sender, ex.AsFrameworkException.Id, ex.Message, 4711)
        {
        }

        /// <summary>
        /// Uses error number "0" with the full ToString output, so the stack trace becomes part of
        /// the error text.
        /// </summary>
        public CdbErrorFromException(object sender, Exception ex)
            : base(sender, "0", ex.ToString(), 4711)
        {
        }

        public CdbErrorFromException(object sender, string captionmessage, Exception ex)
           : base(sender, "0", captionmessage + Environment.NewLine + ex, 4711)
        {
        }

        #endregion
    }
}
