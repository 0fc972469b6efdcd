using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Licensing
{
    /// <summary>
    /// Interface of the license provider.    
    /// </summary>
    public interface IRunLicenseProvider
    {
        /// <summary>
        /// Checks the existence of a license.    
        /// </summary>
        /// <param name="featureKey">The license key.</param>
        /// <returns>Information about the allocated license.</returns>
        [NotNull, ContractAnnotation("featureKey:null => halt")]
        CheckExistenceState CheckExistence([NotNull] FeatureKey featureKey);

        /// <summary>
        /// Checks the existence of a license.    
        /// </summary>
        /// <param name="featureKeyList">List of license keys.</param>
        /// <returns>List of information about the licenses.</returns>
        [NotNull, ContractAnnotation("featureKeyList:null => halt")]
        IList<CheckExistenceState> CheckExistence([NotNull] IList<FeatureKey> featureKeyList);

        /// <summary>
        /// Checks the existence of a license - Async version.
        /// </summary>
        /// <param name="featureKey">The license key.</param>
        /// <param name="callback">The callback that is executed when finished.</param>
        [ContractAnnotation("featureKey:null => halt; callback:null => halt")]
        void CheckExistenceAsync([NotNull] FeatureKey featureKey, [NotNull] CheckExistenceCompleted callback);

        /// <summary>
        /// Checks the existence of a license - async version.    
        /// </summary>
        /// <param name="featureKeyList">List of license keys.</param>
        /// <param name="callback">The callback that is executed when finished.</param>
        [ContractAnnotation("featureKeyList:null => halt; callback:null => halt")]
        void CheckExistenceAsync([NotNull] IList<FeatureKey> featureKeyList, [NotNull] CheckExistenceListCompleted callback);

        /// <summary>
        /// Allocates a license.    
        /// </summary>
        /// <param name="featureKey">The license key.</param>
        /// <returns>The allocated license.</returns>
        [NotNull, ContractAnnotation("featureKey:null => halt")]
        IRunLicense Allocate([NotNull] FeatureKey featureKey);

        /// <summary>
        /// Checks if a license is still allocated.    
        /// </summary>
        /// <param name="runLicense">The license to check.</param>
        /// <returns>True if the license is still allocated.</returns>
        [ContractAnnotation("runLicense:null => halt")]
        bool Recheck([NotNull] IRunLicense runLicense);

        /// <summary>
        /// Frees a license.    
        /// </summary>
        /// <param name="runLicense">The license to free.</param>
        [ContractAnnotation("runLicense:null => halt")]
        void Free([NotNull] IRunLicense runLicense);

        /// <summary>
        /// Allocates licenses.    
        /// </summary>
        /// <param name="featureKeyList">List of license keys.</param>
        /// <returns>List of allocated licenses.</returns>
        [NotNull, ContractAnnotation("featureKeyList:null => halt")]
        IList<IRunLicense> Allocate([NotNull] IList<FeatureKey> featureKeyList);

        /// <summary>
        /// Checks if licenses are still allocated.    
        /// </summary>
        /// <param name="runLicenseList">The licenses to check.</param>
        /// <returns>If all licenses are still allocated.</returns>
        [ContractAnnotation("runLicenseList:null => halt")]
        bool Recheck([NotNull] IList<IRunLicense> runLicenseList);

        /// <summary>
        /// Returns the license for a license holder.    
        /// </summary>
        /// <param name="runLicenseList">The licenses to be returned.</param>
        [ContractAnnotation("runLicenseList:null => halt")]
        void Free([NotNull] IList<IRunLicense> runLicenseList);

        /// <summary>
        /// Allocates a license - Async version.    
        /// </summary>
        /// <param name="featureKey">The license key.</param>
        /// <param name="callback">The callback that is executed upon completion.</param>
        [ContractAnnotation("featureKey:null => halt; callback:null => halt")]
        void AllocateAsync([NotNull] FeatureKey featureKey, [NotNull] AllocateCompleted callback);

        /// <summary>
        /// Allocate licenses - Async version.    
        /// </summary>
        /// <param name="featureKeyList">List of license keys.</param>
        /// <param name="callback">The callback that is executed upon completion.</param>
        [ContractAnnotation("featureKeyList:null => halt; callback:null => halt")]
        void AllocateAsync([NotNull] IList<FeatureKey> featureKeyList, [NotNull] AllocateListCompleted callback);

        /// <summary>
        /// Allocate license for a remote PC.    
        /// </summary>
        /// <param name="featureKey">The license key.</param>
        /// <param name="remoteCaller">Name of the remote PC.</param>
        /// <returns>The allocated license.</returns>
        [ContractAnnotation("featureKey:null => halt; remoteCaller:null => halt")]
        IRunLicense AllocateForRemotePC([NotNull] FeatureKey featureKey, [NotNull] string remoteCaller);

        /// <summary>
        /// Cancels all queued asynchronous requests.    
        /// </summary>
        void CancelAsync();

        /// <summary>
        /// Creates an identifier for a license holder based on the local PC and the current app domain id.    
        /// </summary>
        string CreateLocalCaller();

        /// <summary>
        /// Creates a custom unique identifier for a license holder.    
        /// </summary>
        /// <param name="uniqueId">Unique characters as parameter.</param>
        [ContractAnnotation("uniqueId:null => halt")]
        string CreateCaller([NotNull] string uniqueId);

        /// <summary>
        /// Starts the runtime completing trial license.    
        /// </summary>
        /// <param name="runLicense">The license to start completing trial license period for.</param>
        /// <returns>True if Successfull.</returns>
        [ContractAnnotation("runLicense:null => halt")]
        bool StartTrialLicensePeriod([NotNull] IRunLicense runLicense);
    }
}
