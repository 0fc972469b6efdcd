namespace Torderel.ConfigDB.Helpers
{
    internal interface ICheckComputerAccount
    {
        bool IsMachineTrusted(string machineName);

        string GetComputerAccountBySid(string sid);

        bool IsMachineInCentralInventory(string machineName);
    }
}
