namespace Torderel.ConfigDB.GarbageCollection
{
    internal interface ISupportGarbageCollector
    {
        void CollectGarbage();
    }
}
