/*
 * Delivers one service call to every subscriber in a list and, when an output object is supplied,
 * records the call's serialized form in that output. PrivateBroadcast picks a handler by which
 * call interfaces the object implements. Batch calls create one child broadcaster per contained
 * call, and each child shares this broadcaster's subscriber list and output. Ordinary calls and
 * "all" calls iterate over a copy of the subscriber list, count how many targets they reach, and
 * serialize the call only after the subscribers have run.
 */
using System;
using System.Collections.Generic;

namespace Torderel.ConfigDB.ServiceCallSystem.Internals
{
    internal class ServiceCallBroadcaster
    {
        /// <summary>
        /// The call being delivered; its SubscriberCalledCounter is reset and incremented by this
        /// broadcaster.
        /// </summary>
        private readonly IServiceCallBase currentServiceCall;
        /// <summary>
        /// When null, every output step is skipped (see IsOutputModeOn).
        /// </summary>
        private readonly ServiceCallOutput currentServiceCallOutput;

        /// <summary>
        /// Shared with every child broadcaster created for a batch, so nested calls reach the same
        /// subscribers.
        /// </summary>
        private IServiceCallSubscriberList SubscriberList { get; set; }

        public ServiceCallBroadcaster(IServiceCallBase currentServiceCall, IServiceCallSubscriberList subscriberList, ServiceCallOutput currentServiceCallOutput)
        {
            this.currentServiceCall = currentServiceCall;
            SubscriberList = subscriberList;
            this.currentServiceCallOutput = currentServiceCallOutput;
        }

        /// <summary>
        /// The three checks are independent, so an object implementing several interfaces runs
        /// every matching handler in the order batch, ordinary, all.
        /// </summary>
        public void PrivateBroadcast()
        {
            if (this.currentServiceCall is IServiceCallBatch)
                this.HandleBatchServiceCall();

            if (this.currentServiceCall is IServiceCall)
                this.HandleOrdinaryServiceCall();

            if (this.currentServiceCall is IServiceCallAll)
                this.HandleAllServiceCall();
        }

        private void HandleBatchServiceCall()
        {
            // Marks the batch as embedded before its children run; each child is marked the same
            // way inside the loop.
            currentServiceCall.IsEmbeded = true;
       
            var batchSCToExecute = (IServiceCallBatch)currentServiceCall;
            List<IServiceCallBase> serviceCallsToExecute = batchSCToExecute.GetServiceCallsToExecuteAsBatch();

            if (IsOutputModeOn())
                currentServiceCallOutput.DocumentStart(null);
			
            // A using statement accepts null, so without output no scope object is created and
            // nothing is disposed; with output the scope wraps the serialized batch and all of its
            // children.
            using (IsOutputModeOn() ? new ServiceCallOutput.AutoSCBatchStartEnd(currentServiceCallOutput) : null)
            {
                // The batch call itself is serialized before its children, so its entry comes
                // ahead of theirs in the output.
                this.HandleBatchOutputIfNeccessary(currentServiceCall);

                foreach (IServiceCallBase serviceCallToHandle in serviceCallsToExecute)
                {
                    serviceCallToHandle.IsEmbeded = true;

                    if (serviceCallToHandle != null)
                    {
                        // Each child gets its own broadcaster, so a child that is itself a batch
                        // is expanded recursively through the same path.
                        var broadcaster = new ServiceCallBroadcaster(serviceCallToHandle, this.SubscriberList, currentServiceCallOutput);

                        // The child's SubscriberList is set to the shared list before it is
                        // broadcast, so the child carries the list it was delivered to.
                        serviceCallToHandle.SubscriberList = this.SubscriberList;
                        broadcaster.PrivateBroadcast();
                    }
                }
            }

            if (IsOutputModeOn())
                currentServiceCallOutput.DocumentEnd(null);
        }

        private void HandleOrdinaryServiceCall()
        {
            // The counter is reset first, so it reports only the targets reached by this
            // broadcast.
            this.ResetSubsriberCalledCouter();

            // The loop walks a copy, so subscribers added to or removed from the shared list
            // during delivery do not change this pass.
            var decoupledSubscriberList = this.DecoupleSubscriberList();

            foreach (IServiceCallTarget lv_serviceCallTarget in decoupledSubscriberList)
            {
                // Null entries are skipped and not counted; for example, three entries with one
                // null give a counter of 2.
                if (lv_serviceCallTarget != null)
                {
                    // The counter is raised before the call runs, so a subscriber that throws is
                    // still counted.
                    this.IncreaseSubsriberCalledCouter();
                    this.ExecuteServiceCall(lv_serviceCallTarget);
                }
            }

            // Serialization runs after the subscribers, so the output reflects whatever they wrote
            // into the call.
            this.HandleBatchOutputIfNeccessary(currentServiceCall);
        }

        private void HandleAllServiceCall()
        {
            this.ResetSubsriberCalledCouter();

            if (IsServiceCallAll())
            {
                var decoupledSubscriberList = this.DecoupleSubscriberList();

                foreach (IServiceCallTarget lv_serviceCallTarget in decoupledSubscriberList)
                {
                    if (this.IsTargetValid(lv_serviceCallTarget))
                    {
                        this.IncreaseSubsriberCalledCouter();

                        var serviceCallAllToExecute = (IServiceCallAll)currentServiceCall;
                        // The call is not passed to OnServiceCall here; instead the "all" call
                        // runs its own ExecuteForSubscriber logic once for each valid target.
                        serviceCallAllToExecute.ExecuteForSubscriber(lv_serviceCallTarget);
                    }
                }
            }

            this.HandleBatchOutputIfNeccessary(currentServiceCall);
        }

        private void HandleBatchOutputIfNeccessary(IServiceCallBase serviceCall)
        {
            if (IsOutputModeOn() == false)
                return;

           // Separate output

            IServiceCallOutputFormatter localFormatter = this.currentServiceCallOutput.Formatter.CreateFormatter();
            // A separate formatter from CreateFormatter renders this call, so the shared
            // formatter's open elements are not touched; the finished text is then appended as one
            // piece.
            var reflector = new ServiceCallReflection(localFormatter);
            var serviceCallOutput = "";

            serviceCallOutput = reflector.ObjectToString(serviceCall);

           // Append to output

            currentServiceCallOutput.AppendToOutput(serviceCallOutput);
        }
		
		/// <summary>
		/// Closes the batch element and the document, but only for a call that is not embedded;
		/// embedded calls leave this framing to the enclosing batch.
		/// </summary>
		private void HandleNotEmbededServiceCallEnd(IServiceCallBase serviceCall, ServiceCallOutput serviceCallTempOutput)
		{
			if (serviceCall.IsEmbeded == false)
			{				
                serviceCallTempOutput.WriteSCBatchEnd();
                serviceCallTempOutput.DocumentEnd(null);
			}
		}
		
        /// <summary>
        /// Opens the document and a batch element, but only for a call that is not embedded.
        /// </summary>
        private void HandleNotEmbededServiceCallStart(IServiceCallBase serviceCall, ServiceCallOutput serviceCallTempOutput)
        {
			if (serviceCall.IsEmbeded == false)
			{				
                serviceCallTempOutput.DocumentStart(null);
                serviceCallTempOutput.WriteSCBatchStart();
			}
        }

        /// <summary>
        /// Output is on exactly when an output object was passed in; the router passes null for
        /// plain Broadcast.
        /// </summary>
        private Boolean IsOutputModeOn()
        {
            if (this.currentServiceCallOutput != null)
                return true;

            return false;
        }

        private Boolean IsServiceCallAll()
        {
            Boolean isServiceCallAll = false;

            var serviceCallAll = this.currentServiceCall as IServiceCallAll;
            if (serviceCallAll != null)
            {
                isServiceCallAll = true;
            }

            return isServiceCallAll;
        }

        private Boolean IsTargetValid(IServiceCallTarget serviceCallTarget)
        {
            return serviceCallTarget != null;
        }

        private void IncreaseSubsriberCalledCouter()
        {
            currentServiceCall.SubscriberCalledCounter++;
        }

        private void ResetSubsriberCalledCouter()
        {
            currentServiceCall.SubscriberCalledCounter = 0;
        }

        /// <summary>
        /// Delivers the call to one target. On an exception, the target and the exception text are
        /// recorded in the call's response information and the exception is rethrown, which ends
        /// the loop for the remaining subscribers.
        /// </summary>
        private void ExecuteServiceCall(IServiceCallTarget serviceCallTarget)
        {
            try
            {
                serviceCallTarget.OnServiceCall(currentServiceCall);
            }
            catch (Exception ex)
            {
                currentServiceCall.AddResponseInformation(serviceCallTarget, "threw exception " + ex);
                throw;
            }
        }

        /// <summary>
        /// Requires SubscriberList to be a ServiceCallSubscriberList, because the copy constructor
        /// reads that class's inner collection.
        /// </summary>
        private IServiceCallSubscriberList DecoupleSubscriberList()
        {
            return new ServiceCallSubscriberList(SubscriberList as ServiceCallSubscriberList);
        }

    }
}
