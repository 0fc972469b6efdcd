using System;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Utility
{
    /// <summary>
    /// Offers several helper methods for handling enum types.
    /// </summary>
    public static class EnumHelpers
    {
        /// <summary>
        /// Returns an array with all values for the given enum type.
        /// </summary>
        /// <typeparam name="TEnum">The enum type for that all values should be returned.</typeparam>
        /// <returns>An array with all values for this enum type.</returns>
        [NotNull]
        public static TEnum[] GetAllValuesOf<TEnum>()
            where TEnum : struct, IConvertible
        {
            // Enum.GetValues returns an array of the enum type itself, so the cast holds; a struct
            // that is not an enum throws ArgumentException here.
            return ((TEnum[])Enum.GetValues(typeof(TEnum)));
        }
    }
}
