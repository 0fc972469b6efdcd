namespace Torderel.ConfigDB.Logging.ServiceMonitoringSystem
{
    internal enum SmsState
    {
        Active = 0,
        Inactive
    }
}
