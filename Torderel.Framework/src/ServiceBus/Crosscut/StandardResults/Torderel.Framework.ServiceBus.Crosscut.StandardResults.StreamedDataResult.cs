using System;
using System.IO;
using System.Runtime.Serialization;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.ServiceBus.Crosscut.Operations;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardResults
{
    /// <summary>
    /// Result that carries a stream, sent as a byte array because the stream itself is not
    /// serialized.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/StandardResults/V01"),
     DsbKnownType]
    public class StreamedDataResult : Result, IBehavioralResult
    {
        #region Properties

        [CanBeNull]
        public Stream Stream { get; set; }

        // required, because binary serialization is not allowed for streams
        [DataMember]
        private byte[] StreamContent { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Runs before sending; copies the stream into StreamContent once, and does nothing if
        /// content already exists or there is no stream.
        /// </summary>
        public void PerformInit(WorkItem parentWorkItem)
        {
            Guard.ArgumentNotNull(parentWorkItem, "parentWorkItem");
            if (StreamContent == null && Stream != null)
            {
                using (Stream)
                {
                    // Needs a stream that reports Length, which a seekable stream does.
                    StreamContent = new byte[Stream.Length];
                    // A single Read may return fewer bytes than asked; any shortfall is treated as
                    // failure and throws.
                    if (Stream.Read(StreamContent, 0, StreamContent.Length) != StreamContent.Length)
                    {
                        throw new ServiceBusException("StreamContent could not be read.");
                    }
                }
                // Cleared so that later code cannot use the stream disposed above.
                Stream = null;
            }
        }

        /// <summary>
        /// Runs after receiving; wraps the bytes in a memory stream only when no stream is set.
        /// </summary>
        public void PerformUse(WorkItem parentWorkItem, IRepository repository)
        {
            Guard.ArgumentNotNull(parentWorkItem, "parentWorkItem");
            Guard.ArgumentNotNull(repository, "repository");

            if (Stream == null && StreamContent != null)
            {
                Stream = new StreamedDataResultMemoryStream(StreamContent);
                // Starts reading at the first byte.
                Stream.Seek(0, SeekOrigin.Begin);

                ((StreamedDataResultMemoryStream) Stream).OnClosing += OnClosing;
            }
        }

        /// <summary>
        /// Clears both stream and bytes when the consumer closes the stream, and unsubscribes so
        /// the handler runs once.
        /// </summary>
        private void OnClosing(object sender, EventArgs eventArgs)
        {
            var closedStream = (StreamedDataResultMemoryStream) sender;
            if (closedStream != null)
            {
                closedStream.OnClosing -= OnClosing;
                StreamContent = null;
                Stream = null;
            }
        }

        #endregion
    }
}
