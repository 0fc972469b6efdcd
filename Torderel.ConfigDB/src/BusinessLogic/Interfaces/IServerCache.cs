namespace Torderel.ConfigDB.BusinessLogic.Interfaces
{
    internal interface IServerCache
    {
        /// <summary>
        /// Clear with a server name drops only that server.
        /// </summary>
        void Init();
        bool Check(string server);
        bool IsInCache(string server);
        void Clear();
        void Reset();
        void Clear(string server);
    }
}
