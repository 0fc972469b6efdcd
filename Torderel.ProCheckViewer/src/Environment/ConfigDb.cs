using System.Diagnostics;
using Torderel.ConfigDB;

namespace Torderel.ProCheckViewer.Environment
{
    /// <summary>
    /// Reads the installation data of a component from the configuration database.
    /// </summary>
    internal class ConfigDb
    {
        /// <summary>
        /// The program directory of the installed component; null when the component or its directory is not registered.
        /// </summary>
        public string GetProgPath(string componentId)
        {
            try
            {
                IConfigComponent component = ConfigDBFactory.CreateConfigDBInstance().GetComponent(componentId);
                return component != null && component.ProgPathExists() ? component.ProgPath : null;
            }
            catch (ConfigException e)
            {
                Trace.TraceError(e.Message);
                return null;
            }
        }
    }
}
