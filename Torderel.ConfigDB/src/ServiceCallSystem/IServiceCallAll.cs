namespace Torderel.ConfigDB.ServiceCallSystem
{
    internal interface IServiceCallAll
    {
        void ExecuteForSubscriber(object subscriber);
    }
}
