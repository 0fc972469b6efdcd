using System;
using System.Reflection;
using Torderel.Framework.PlugInModel;

namespace Torderel.IXRENEX.Business
{
    /// <summary>
    /// The module's context service: the program directory is the directory the program runs from
    /// and the component version the version of this assembly until the host sets them; client and
    /// consultation case are set by the host when one is opened.
    /// </summary>
    [Service(typeof(IApplicationContext))]
    public class ApplicationContext : IApplicationContext
    {
        public ApplicationContext()
        {
            ProgramDirectory = AppDomain.CurrentDomain.BaseDirectory;
            CompVersion = typeof(ApplicationContext).Assembly.GetName().Version.ToString(2);
        }

        public string ProgramDirectory { get; set; }

        public string CompVersion { get; set; }

        public Guid ClientGuid { get; set; }

        public int IdBeratungsanlassIntern { get; set; }
    }
}
