namespace Torderel.ConfigDB.BusinessLogic.Interfaces
{
    internal interface IPingCheck
    {
        /// <summary>
        /// Takes a server name and returns whether the server answered.
        /// </summary>
        bool Check(string server);
    }
}
