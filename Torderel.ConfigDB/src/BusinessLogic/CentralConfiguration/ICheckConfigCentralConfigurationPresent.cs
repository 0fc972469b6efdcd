namespace Torderel.ConfigDB.BusinessLogic.CentralConfiguration
{
    internal interface ICheckConfigCentralConfigurationPresent
    {
        /// <summary>
        /// Reports whether a central configuration exists.
        /// </summary>
        bool IsPresent();
    }
}
