/*
 * Creates a new workflow instance for a given process id that carries the descriptive data of an
 * existing instance: its name, client, period, order, sub-order, phantasy id and type. The data
 * controller does the creation, and its result is returned unchanged.
 */
namespace Torderel.VGS.BusinessCore.MainController.Business
{
    using System.Globalization;

    using Torderel.VGS.Data;

    public partial class DirectStarter
    {
        /// <summary>
        /// Creates an instance of the process with the client, order, sub-order, phantasy id,
        /// name and period of the original instance.
        /// </summary>
        private IInstanceDescriptor CreateInstanceWithSameOrderDescription(IInstanceDescriptor originalInstanceDescriptor, string processId)
        {
            // The process id must be a plain integer in invariant culture. For example, "42" gives
            // 42, while null, "" or "4.2" fail here.
            if (!int.TryParse(processId, NumberStyles.Integer, CultureInfo.InvariantCulture, out var id))
            {
                // Nothing is created when the id cannot be parsed, so callers must expect null.
                return null;
            }

            // Only ProcessID comes from the argument. Every other field is copied from the
            // original descriptor, so the new instance falls in the same order, sub-order and day
            // as the original.
            var descriptor = new InstanceDescriptor
            {
                ProcessID = id,
                InstanceName = originalInstanceDescriptor.InstanceName,
                InstanceClient = originalInstanceDescriptor.InstanceClient,
                InstanceClientGuid = originalInstanceDescriptor.InstanceClientGuid,
                InstanceClientName = originalInstanceDescriptor.InstanceClientName,
                InstanceYear = originalInstanceDescriptor.InstanceYear,
                InstanceMonth = originalInstanceDescriptor.InstanceMonth,
                InstanceDay = originalInstanceDescriptor.InstanceDay,
                InstanceOrderID = originalInstanceDescriptor.InstanceOrderID,
                InstanceOrderNumber = originalInstanceDescriptor.InstanceOrderNumber,
                InstanceOrderName = originalInstanceDescriptor.InstanceOrderName,
                InstanceSubOrderID = originalInstanceDescriptor.InstanceSubOrderID,
                InstanceSubOrderNumber = originalInstanceDescriptor.InstanceSubOrderNumber,
                InstanceSubOrderName = originalInstanceDescriptor.InstanceSubOrderName,
                InstancePhantasyID = originalInstanceDescriptor.InstancePhantasyID,
                InstanceType = originalInstanceDescriptor.InstanceType
            };

            // The descriptor returned is the one the data controller creates, not the local object
            // built above.
            return BusinessController.DataController.CreateWorkflowInstance(descriptor);
        }
    }
}
