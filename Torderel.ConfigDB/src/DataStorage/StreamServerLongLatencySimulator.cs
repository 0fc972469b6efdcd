using System.Linq;
using System.Threading;

using Torderel.ConfigDB.ServiceCallSystem;

namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// This class simulates latency on stage level during push and pull to unmask race conditions in the rest of the code.
    /// </summary>
    internal class StreamServerLongLatencySimulator : IStreamServer
    {
        #region Members
        /// <summary>
        /// Stays zero, so every Sleep below only yields the thread instead of adding a noticeable
        /// delay.
        /// </summary>
        private int m_defaultWaitTime = 0;
        #endregion

        #region Constructor
        /// <summary>
        /// Create and normally initialize an instance of <see cref="StreamServerLongLatencySimulator"/>
        /// </summary>
        /// <param name="nextStreamServerStage">Instance of the next stage that get the call</param>
        public StreamServerLongLatencySimulator(IStreamServer nextStreamServerStage)
        {
            this.NextStageStreamServer = nextStreamServerStage;
        }
        #endregion

        #region Methods for IStreamServer
        /// <summary>
        /// Instance of the next <see cref="IStreamServer"/> stage where calls are forwarded to
        /// </summary>
        public IStreamServer NextStageStreamServer
        { get; private set; }

        /// <summary>
        /// Implementation of the <see cref="IStreamServer"/> interface
        /// </summary>
        /// <param name="env">environment of the DVPCDB</param>
        /// <param name="clientDatabaseVersions">current client information about database version</param>
        /// <returns>new <see cref="StreamsAndVersionInfos"/> for data</returns>
        /// <exception cref="CdbErrorFSTFStreamNotInitialized">If client tries to pull a Newly created stream that is served by a <see cref="StreamServerFileStore"/> instance that hasn't any datefile stream stored yet.</exception>
        /// <exception cref="CdbErrorFSTFNoDataFileAvailable">If client tries to pull a Newly created stream and this stream hasn't any datefile stream.</exception>
        public StreamsAndVersionInfos PullStreams(EnvironmentAndParameters env, DatabaseInfo clientDatabaseVersions)
        {
            #region Simulate latency during stream data read
            // Busy loop: the stream list is read 100 times before forwarding, so the delay grows
            // with the number of streams, and a null client info throws here.
            for (int n = 0; n < 100; n++)
            {
// ReSharper disable once UnusedVariable
                foreach (StreamInfo si in clientDatabaseVersions.StreamInfos)
                {
// ReSharper disable once UnusedVariable
                    string extension = si.FileExtension;
                }
            }
            #endregion

            StreamsAndVersionInfos pullResult = NextStageStreamServer.PullStreams(env, clientDatabaseVersions);

            // An empty walk of the result that only touches the list; a null DatabaseInfo in the
            // result throws here.
            foreach (StreamInfo si in pullResult.DatabaseInfo.StreamInfos)
            {
            }

            return pullResult;
        }

        /// <summary>
        /// Implementation of the <see cref="IStreamServer"/> interface
        /// </summary>
        /// <param name="env">environment of the DVPCDB</param>
        /// <param name="Streams2Set">stream data pushed from client to the DVPCDB</param>
        /// <returns>new <see cref="StreamsAndVersionInfos"/> for data</returns>
        public StreamsAndVersionInfos PushStreams(EnvironmentAndParameters env, StreamsAndVersionInfos Streams2Set)
        {
            #region Simulate latency during stream data push
            // One wait per stream before and after forwarding, so the delay scales with the pushed
            // and returned stream counts.
            foreach (StreamInfo si in Streams2Set.DatabaseInfo.StreamInfos)
            {
                Thread.Sleep(this.m_defaultWaitTime);
            }
            #endregion

            StreamsAndVersionInfos pushResult = NextStageStreamServer.PushStreams(env, Streams2Set);

            foreach (StreamInfo si in pushResult.DatabaseInfo.StreamInfos)
            {
                Thread.Sleep(this.m_defaultWaitTime);
            }

            return pushResult;
        }

        /// <summary>
        /// Implementation of the <see cref="IStreamServer"/> interface
        /// </summary>
        /// <param name="env">environment of the DVPCDB</param>
        /// <param name="HopDistanceFromCaller">Hop distance increment from last horizontal call to keep count of stages while traveling thru</param>
        /// <param name="theServiceCall">opened servicecall instance</param>
        /// <returns>
        /// <para><c>true</c>: if calling chain is inside one system</para>
        /// <para><c>false</c>: if calling chain will be forwarded to another system</para>
        /// </returns>
        public bool OnHorizontalServiceCall(EnvironmentAndParameters env, int HopDistanceFromCaller, IServiceCallBase theServiceCall)
        {
            // Waits around the forwarded call on both sides to widen the window in which other
            // threads can interleave.
            Thread.Sleep(this.m_defaultWaitTime);
            bool rval = NextStageStreamServer.OnHorizontalServiceCall(env, HopDistanceFromCaller, theServiceCall);
            Thread.Sleep(this.m_defaultWaitTime);
            return rval;
        }

        /// <summary>
        /// Implementation of the <see cref="IStreamServer"/> interface
        /// </summary>
        /// <returns>
        /// <para><c>true</c>: if calling chain is inside one system</para>
        /// <para><c>false</c>: if calling chain will be forwarded to another system</para>
        /// </returns>
        public bool IsEndpoint()
        {
            // Sleeps before and after forwarding, so even this query changes timing in tests.
            Thread.Sleep(this.m_defaultWaitTime);
            bool rval = NextStageStreamServer.IsEndpoint();
            Thread.Sleep(this.m_defaultWaitTime);
            return rval;
        }
        #endregion
    }
}
