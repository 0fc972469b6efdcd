namespace Torderel.ConfigDB.OfflineSupport.Checker
{
    internal enum IsOfflineEnum
    {
        Offline = 0,
        Online  = 1,
        CannotDecide = 2
    }
}
