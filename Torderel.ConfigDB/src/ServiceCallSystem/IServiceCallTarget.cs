namespace Torderel.ConfigDB.ServiceCallSystem
{
    internal interface IServiceCallTarget
    {
        void OnServiceCall(IServiceCallBase serviceCall);
    }
}
