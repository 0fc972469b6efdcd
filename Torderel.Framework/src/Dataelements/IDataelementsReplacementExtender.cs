using Torderel.Framework.Extenders;

namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// Defines an extender that implements a special replacement that may be relevant at runtime.
    /// </summary>
    public interface IDataelementsReplacementExtender : IExtender
    {
        /// <summary>
        /// Returns the defined replacement criterium that is of type "ActualSet" in the current context represented by the given <paramref name="extenderContext"/>.
        /// </summary>
        /// <param name="extenderContext">Defines the context of the extender. MUST NOT be null.</param>
        /// <returns>The defined replacement criterium that is of type "ActualSet" in the current context.</returns>
        IReplacementCriterium GetActiveReplacementCriterium(IExtenderContext extenderContext);
    }
}
