namespace Torderel.ConfigDB.BusinessLogic.Interfaces
{
    internal interface IServerKdbCheck
    {
        /// <summary>
        /// Reports whether the server passed the check.
        /// </summary>
        bool Check(string server);
    }
}
