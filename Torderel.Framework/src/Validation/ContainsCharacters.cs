using System.Linq;

namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Defines the way characters are tested.
    /// </summary>
    public enum ContainsCharacters
    {
        /// <summary>
        /// Violated only if no character from the list is contained in the source string.
        /// </summary>
        Any,

        /// <summary>
        /// Violated only if not all characters from the list are contained in the source string.
        /// </summary>
        All,

        /// <summary>
        /// Violated only if at least one character is contained in both the list and the source string.
        /// </summary>
        AnyButNoOther
    }
}
