#region Usings

using System.ComponentModel;
using System.Linq;
using System.ServiceProcess;

#endregion

namespace Torderel.ConfigDB.Helpers.AdPrincipal
{
    /// <summary>
    /// Ein Hersteller, der einen Servicecontroller von einem bestimmten Dienst holt.
    /// </summary>
    internal class ServiceControllerFactory
    {
        /// <summary>
        /// When set, this controller is returned for any service name and the real lookup is
        /// skipped.
        /// </summary>
        private static IServiceController _controllerForTest;
        #region Methodes

        /// <summary>
        /// Versucht ein Servicecontroller eines beliebigen Service zu holen.
        /// </summary>
        /// <param name="servicename">der Name des Services.</param>
        /// <returns>Den servicecontroller des angeforderten Dienstes.</returns>
        public static IServiceController GetServiceController(string servicename)
        {
            if (_controllerForTest != null)
            {
                return _controllerForTest;
            }

            try
            {
                // The list of all installed services is read on each call. The name comparison is
                // exact and case-sensitive.
                var controllers = ServiceController.GetServices();
                var serviceController = controllers.FirstOrDefault(s => s.ServiceName == servicename);
                if (serviceController == null)
                {
                    // An unknown service gives the null object, so callers never receive null.
                    return new NullServiceController();
                }

                return new ServiceControllerWrapper(serviceController);
            }
            catch (Win32Exception e)
            {
                OutputDebugStr.OutputVarArg("DOMAIN_AD", "Die Ermittlung des Dienst {0} tritt einen Fehler auf: {1}", servicename, e.ToString());
            }

            // This is reached only after a Win32Exception, and again gives the null object.
            return new NullServiceController();
        }

        /// <summary>
        /// Passing null restores the real service lookup.
        /// </summary>
        public static void SetServiceController(IServiceController serviceController)
        {
            _controllerForTest = serviceController;
        }

        #endregion Methodes
    }
}
