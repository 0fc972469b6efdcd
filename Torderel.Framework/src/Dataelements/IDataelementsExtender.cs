using Torderel.Framework.Extenders;

namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// Defines an extender that changes the state of a dataelement.
    /// </summary>
    public interface IDataelementsExtender : IExtender
    {
        /// <summary>
        /// Applies extensions to a copy of a deep copy of the given dataelement.
        /// </summary>
        /// <param name="copyOfOriginal">The deep copy of the given dataelement. Will be copied once more
        /// by the DE manager to return an isolated copy of it to the client. MUST NOT be null.</param>
        /// <param name="extenderContext">Defines the context of the extender. MUST NOT be null.</param>
        void ExtendDataelement(IDataelement copyOfOriginal, IExtenderContext extenderContext);
    }
}
