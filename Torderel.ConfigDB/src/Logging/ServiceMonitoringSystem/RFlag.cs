namespace Torderel.ConfigDB.Logging.ServiceMonitoringSystem
{
    internal enum RFlag
    {
        None = 0,
        In,
        Out
    }
}
