using System.ServiceModel.Channels;
using Torderel.Framework.Diagnostics;
using System.ServiceModel;

namespace Torderel.Framework.ServiceBus.Crosscut
{
    #region ICrosscutService

    /// <summary>
    /// The ICrosscutService interface defines the contract for calling the crosscut service. 
    /// </summary>
    [ServiceContract(Namespace = "http://xml.torderel.example/Framework/ServiceBus/Contracts/V01")]
    public interface ICrosscutService
    {
        /// <summary>
        /// Operations which are to be executed by the crosscut service are submitted by calling this operation.
        /// </summary>
        /// <param name="toBeExecuted">The operation which is to be executed.</param>
        /// <returns>The results of the execution of the given operation.</returns>
        /// <remarks>
        /// This call blocks the caller until the given operation has been executed.
        /// Please refer to the documentation for a detailed description of the crosscut service.
        /// </remarks>
        [ContractAnnotation("toBeExecuted:null => halt")]
        [OperationContract]
        OperationResult Execute([NotNull] Operation toBeExecuted);

        /// <summary>
        /// Operations which are to be executed by the crosscut service are submitted by calling this operation.
        /// </summary>
        /// <param name="toBeExecuted">The operation which is to be executed.</param>
        /// <remarks>
        /// This call doesn't block the caller and returns immediately. To retrieve the results of the execution of the operation use the RequestAsyncResult method.
        /// Please refer to the documentation for a detailed description of the crosscut service.
        /// </remarks>
        [ContractAnnotation("toBeExecuted:null => halt")]
        [OperationContract]
        void ExecuteAsync([NotNull] Operation toBeExecuted);
        
        /// <summary>
        /// Asynchronously executed operations can be polled for their results by calling this method.
        /// </summary>
        /// <param name="formerlyExecuted">An in some fashion changed version of the operation that was formerly submitted to the ExecuteAsync method via this method. The comparison
        /// of the operation is accomplished by its Id property. If a return message hasn't been associated yet, the result state of the OperationResult instance returned is equal to OperationResultState.Pending.</param>
        /// <returns>An OperationResult instance holding the results of the execution of the operation.</returns>
        /// <remarks>
        /// Please refer to the documentation for a detailed description of the crosscut service.
        /// </remarks>
        [ContractAnnotation("formerlyExecuted:null => halt")]
        [OperationContract]
        OperationResult RequestAsyncResult([NotNull] Operation formerlyExecuted);
    }
    #endregion ICrosscutService
}
