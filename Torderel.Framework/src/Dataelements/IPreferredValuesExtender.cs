using Torderel.Framework.Extenders;

namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// Defines an extender that implements a special replacement that is relevant for resolving the preferred values.
    /// </summary>
    public interface IPreferredValuesExtender : IExtender
    {
        /// <summary>
        /// Gets preferred values for the current context represented by the given <paramref name="extenderContext"/>.
        /// </summary>
        /// <param name="extenderContext">Defines the context of the extender. MUST NOT be null.</param>
        /// <returns>The preferred values. Note that the format of the string is not specified.</returns>
        string GetPreferredValues(IExtenderContext extenderContext);
    }
}
