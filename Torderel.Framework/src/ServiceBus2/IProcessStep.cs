using System.Collections.Generic;
using System.ServiceModel;
using Torderel.Framework.ServiceBus;
using Torderel.Framework.Extenders;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus2
{
    /// <summary>
    /// Interface which defines the behaviour of the process steps. The process steps are building represent the general model
    /// after which the communication server process the request from the user interface and calls the instance implementation
    /// </summary>
    public interface IProcessStep
    {
        /// <summary>
        /// Gets or sets the follower step of the defined process step. By linking to each other steps the processing network can be defined.
        /// </summary>        
        IProcessStep Follower { get; set; }

        /// <summary>
        /// Gets the repository instance which is needed for data transfer between different crosscut services or to the data layer. This object stores the so called 
        /// instance objects.
        /// </summary>
        IRepository Repository { get; }

        /// <summary>
        /// Gets the resourcelock manager which is locking the needed data in the data layer.
        /// </summary>
        /// <seealso cref="ResourceLockItems"/>
        /// <seealso cref="IResourceLockManager"/>
        IResourceLockManager LockManager { get; }
           
        /// <summary>
        /// Gets the name of the process step. The instance is created by the CrosscutService's CreateProcessStepInstance method. The instance's method
        /// Execute, Rollback or Cancel will be automatically called.
        /// </summary>
        string StepName { get; }

        /// <summary>
        /// Gets the Dictionary<code>&lt;string, string&gt;</code> of custom parameters which were transferred by the transactional operation step configured 
        /// with the xml element Parameter as a child of CustomParameter or the custom parameters by the IOpenRequest service.
        /// </summary>
        [NotNull]
        IDictionary<string, string> CustomParameters { get;  }

        /// <summary>
        /// Executes the process step with all the follower steps the IPyrikaService links to the defined step. Calls the method ExecuteBefore() at the beginning and
        /// ExecuteAfter() after executing the service call.
        /// </summary>
        /// <param name="ticket">Acknowledgement object which holds the information that the execution is OK or Failed. Used by the IPyrikaService implementation.</param>
        [ContractAnnotation("ticket:null => halt")]
        void Execute([NotNull] Acknowledgement ticket);

        /// <summary>
        /// Rolls back the process steps. Calls the method RollbackBefore() at the beginning and RollbackAfter() after executing the service call.
        /// </summary>
        /// <param name="ticket">Acknowledgement object which holds the information that the execution is OK. Used by the IPyrikaService implementation.</param>
        [ContractAnnotation("ticket:null => halt")]
        void Rollback([NotNull] Acknowledgement ticket);
    }
}
