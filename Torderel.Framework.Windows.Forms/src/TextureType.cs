using System;

namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// Texture type.
    /// </summary>
    [Flags]
    public enum TextureType
    {
        /// <summary>
        /// Specifies neutral state.
        /// </summary>
        None = 0,

        /// <summary>
        /// Specifies Disable state.
        /// </summary>
        Disable = 1,

        /// <summary>
        /// Specifies Enable state.
        /// </summary>
        Enable = 2,

        /// <summary>
        /// Specifies UseTab state.
        /// </summary>
        UseTabTexture = 4,

        /// <summary>
        /// Specifies combined flag value for two different states.
        /// </summary>
        EnableTab = 6
    }
}
