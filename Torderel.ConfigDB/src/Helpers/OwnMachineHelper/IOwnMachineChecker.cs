namespace Torderel.ConfigDB.Helpers.OwnMachineHelper
{
    internal interface IOwnMachineChecker
    {
        bool IsOwnMachine(string name2Check);

        bool IsOwnMachineWithoutAlias(string name2Check);
    }
}
