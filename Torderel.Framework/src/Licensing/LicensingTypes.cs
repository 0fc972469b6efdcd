using System.Collections.Generic;

namespace Torderel.Framework.Licensing
{
    /// <summary>
    /// A run licence allocated for a feature by the <see cref="IRunLicenseProvider"/>; it is
    /// rechecked and freed through the provider.
    /// </summary>
    public interface IRunLicense
    {
        FeatureKey FeatureKey { get; }

        /// <summary>The outcome of the allocation; not succeeded means no licence.</summary>
        OperationState OperationState { get; }
    }

    /// <summary>Called when an asynchronous existence check finished.</summary>
    public delegate void CheckExistenceCompleted(CheckExistenceState checkExistenceState);

    /// <summary>Called when an asynchronous existence check of several features finished.</summary>
    public delegate void CheckExistenceListCompleted(IList<CheckExistenceState> checkExistenceStateList);

    /// <summary>Called when an asynchronous allocation finished.</summary>
    public delegate void AllocateCompleted(IRunLicense runLicense);

    /// <summary>Called when an asynchronous allocation of several features finished.</summary>
    public delegate void AllocateListCompleted(IList<IRunLicense> runLicenseList);

    /// <summary>The group a licensing error belongs to.</summary>
    public enum ErrorGroup
    {
        None = 0,
        Communication,
        License,
        Internal,
    }

    /// <summary>What the consumption of a case licence is counted by.</summary>
    public enum ConsumptionLimiter
    {
        None = 0,
        Cases,
    }

    /// <summary>The period the consumption of a case licence is counted in.</summary>
    public enum ConsumptionInterval
    {
        None = 0,
        Month,
        Year,
    }
}
