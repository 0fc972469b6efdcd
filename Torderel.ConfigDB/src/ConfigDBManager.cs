using Torderel.Framework.PlugInModel;

namespace Torderel.ConfigDB
{
    /// <summary>
    /// The configuration database as a service of the root WorkItem:
    /// Torderel.VGS.BusinessCore.MainController, Torderel.VGS.RuleSets and
    /// Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow take
    /// <see cref="IConfigDBManager"/> from the services of the program that loads them.
    /// </summary>
    [Service(typeof(IConfigDBManager))]
    public class ConfigDBManager : IConfigDBManager
    {
        public IConfigDB ConfigDB => ConfigDBFactory.CreateConfigDBInstance();
    }
}
