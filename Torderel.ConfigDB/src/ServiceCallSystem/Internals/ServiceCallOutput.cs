using System;

namespace Torderel.ConfigDB.ServiceCallSystem.Internals
{
    /// <summary>
    /// Collects the formatted output of one broadcast in one formatter: the document and batch
    /// frame are written by it, the single service calls are appended raw as they were reflected.
    /// </summary>
    internal class ServiceCallOutput
    {
        public ServiceCallOutput(IServiceCallBase serviceCall, IServiceCallOutputFormatter formatter)
        {
            ServiceCall = serviceCall;
            Formatter = formatter;
            if (formatter != null)
            {
                formatter.SetServiceCallBase(serviceCall);
            }
        }

        public IServiceCallBase ServiceCall { get; private set; }

        public IServiceCallOutputFormatter Formatter { get; private set; }

        public void DocumentStart(string startOff)
        {
            Formatter.DocumentStart(startOff);
        }

        public void DocumentEnd(string finisher)
        {
            Formatter.DocumentEnd(finisher);
        }

        public void WriteSCBatchStart()
        {
            Formatter.WriteSCBatchStart();
        }

        public void WriteSCBatchEnd()
        {
            Formatter.WriteSCBatchEnd();
        }

        public void AppendToOutput(string contents)
        {
            Formatter.Append(contents);
        }

        public string GetOutput()
        {
            return Formatter.GetFormattedOutput();
        }

        /// <summary>Writes the batch start on creation and the batch end on dispose.</summary>
        internal sealed class AutoSCBatchStartEnd : IDisposable
        {
            private readonly ServiceCallOutput owner;

            public AutoSCBatchStartEnd(ServiceCallOutput owner)
            {
                this.owner = owner;
                owner.WriteSCBatchStart();
            }

            public void Dispose()
            {
                owner.WriteSCBatchEnd();
            }
        }
    }
}
