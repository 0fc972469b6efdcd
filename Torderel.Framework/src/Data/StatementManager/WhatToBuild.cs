namespace Torderel.Framework.Data.StatementManager
{
    /// <summary>
    /// Defines what a statement builder produces.
    /// </summary>
    public enum WhatToBuild
    {
        /// <summary>
        /// A statement with embedded values.
        /// </summary>
        Statement = 0,

        /// <summary>
        /// A command with parameters.
        /// </summary>
        Command = 1,
    }
}
