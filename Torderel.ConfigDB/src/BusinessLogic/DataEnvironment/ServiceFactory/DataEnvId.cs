namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.ServiceFactory
{
    /// <summary>
    /// Called when the value is needed, so it returns the environment current at call time.
    /// </summary>
    internal delegate string CurrentSerializedDataEnvInServiceContext();
}
