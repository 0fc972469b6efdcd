namespace Torderel.VGS.Components.OfficeIntegration.Interface
{
    using System;

    /// <summary>
    /// Service of the office integration plug-in (Torderel.VGS.Components.OfficeIntegration.Business,
    /// loaded through the plug-in manager): tells whether a stored document or template exists.
    /// Only the members the links use.
    /// </summary>
    public interface IOfficeIntegrationManager
    {
        bool ExistsDocument(Guid documentGuid);

        bool ExistsTemplate(Guid templateGuid);
    }

    /// <summary>
    /// Source of the temporary ids of new calling functions (Arbeitshilfen): negative numbers,
    /// counting down, so they cannot collide with stored ids until the save assigns real ones.
    /// </summary>
    public class CallingFunctionId
    {
        private int lastValue;

        /// <summary>
        /// Each read takes the next id: -1, -2, ...
        /// </summary>
        public int NewValue => --this.lastValue;
    }
}
