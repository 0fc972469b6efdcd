namespace Torderel.ConfigDB.ServiceCallSystem.Internals
{
    internal interface IServiceCallRouter
    {
        void Broadcast(IServiceCallBase serviceCallToBroadcast);
        void Broadcast(IServiceCallBase serviceCallToBroadcast, IServiceCallSubscriberList subscribers);

        string BroadcastWithOutput(IServiceCallBase serviceCallToBroadcast);
        string BroadcastWithOutput(IServiceCallBase serviceCallToBroadcast, IServiceCallSubscriberList subscribers);
        /// <summary>
        /// Overloads without a formatter or subscriber list presumably fall back to defaults chosen
        /// by the implementation.
        /// </summary>
        string BroadcastWithOutput(IServiceCallBase serviceCallToBroadcast, IServiceCallSubscriberList subscribers, IServiceCallOutputFormatter outputFormatter);
    }
}
