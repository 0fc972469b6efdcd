using Torderel.ConfigDB.ServiceCallSystem;

namespace Torderel.ConfigDB.DataStorage
{
    internal interface IStreamServer
    {
                // alias pull
        StreamsAndVersionInfos PullStreams(EnvironmentAndParameters env, DatabaseInfo ClientDatabaseVersions);
				// alias push
        StreamsAndVersionInfos PushStreams(EnvironmentAndParameters env, StreamsAndVersionInfos Streams2Set);

        
        /// <summary>
        /// Passes a service call on to neighbouring servers; HopDistanceFromCaller counts the hops.
        /// </summary>
        bool OnHorizontalServiceCall(EnvironmentAndParameters env, int HopDistanceFromCaller, IServiceCallBase theServiceCall);
        bool IsEndpoint();
    }
}
