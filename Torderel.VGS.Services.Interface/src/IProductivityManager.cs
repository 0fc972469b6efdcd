using Torderel.Framework.ServiceBus.Contracts;

namespace Torderel.VGS.Services.Interface
{
    /// <summary>
    /// Looks up productivity values for one instance.
    /// </summary>
    public interface IProductivityManager
    {
        /// <summary>
        /// The given TargetProductivity goes in and a TargetProductivity comes back, for the
        /// instance named by instanceID.
        /// </summary>
        TargetProductivity RetrieveProductivity(TargetProductivity targetProductivity, string instanceID);
    }
}
