namespace Torderel.ConfigDB.ServiceCallSystem.Internals
{
    internal interface IServiceCallReflection
    {
        string ObjectToString(IServiceCallBase objectToScan);

        void WriteSCBatchStart();

        void WriteSCBatchEnd();
    }
}
