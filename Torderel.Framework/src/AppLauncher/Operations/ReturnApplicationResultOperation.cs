using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.ServiceBus.Crosscut;
using System;
using System.Runtime.Serialization;

namespace Torderel.Framework.AppLauncher.Operations
{
   /// <summary>
   /// Operation to return the result of a started application.
   /// </summary>
   [DataContract(Namespace = "http://xml.torderel.de/Framework/AppLauncher/Contracts/V01")]
   public class ReturnApplicationResultOperation : Operation, ITraceable, IDisposable
   {
      private TraceObject traceObject;

      /// <summary>
      /// Initializes a new instance of the <see cref="ReturnApplicationResultOperation"/> class.
      /// </summary>
      public ReturnApplicationResultOperation()
      {
         lock (this)
         {
            CreateTraceObjectOnDemand();
         }
      }

      /// <summary>
      /// The application to be started.
      /// </summary>
      [DataMember]
      public Model.ApplicationInfo ApplicationInfo
      {
         get;
         set;
      }

      /// <summary>
      /// The trace Object.
      /// </summary>
      public TraceObject TraceObject
      {
         get
         {
            // Locking keeps concurrent first reads from creating two trace objects.
            lock (this)
            {
               // Not a DataMember, so DataContractSerializer leaves it null after deserialization
               // without running the constructor; it is rebuilt here, and also rebuilt after
               // Dispose.
               CreateTraceObjectOnDemand();
               return traceObject;
            }
         }
      }

      private void CreateTraceObjectOnDemand()
      {
         if (traceObject == null)
         {
            traceObject = new TraceObject(RttOperationsComponent.RttReturnApplicationResultOperationModule.Default, ObjectId.New());
            traceObject.Trace("Creating ReturnApplicationResultOperation");
         }
      }

      /// <inheritdoc/>
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }

      /// <summary>
      /// Cleanup resources.
      /// </summary>
      protected virtual void Dispose(bool disposing)
      {
         // The finalizer path skips this because the trace object may already be finalized.
         if (disposing && traceObject != null)
         {
            traceObject.Close();
            traceObject.Dispose();
            // Nulling makes a second Dispose a no-op.
            traceObject = null;
         }
      }

      /// <inheritdoc/>
      ~ReturnApplicationResultOperation()
      {
         Dispose(false);
      }
   }
}
