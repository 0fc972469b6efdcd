using Torderel.VGS.BusinessCore.MainController.Business;

namespace Torderel.VGS.BusinessCore.MainController.Data
{
    /// <summary>
    /// Base for open checklist tabs. Id holds a process id or an instance id, depending on the
    /// derived type.
    /// </summary>
    public class TabDataBase
    {
        public TabDataBase()
        {
            this.BusinessController = null;
        }

        public BusinessController BusinessController { get; set; }

        public int Id { get; set; }
    }
}
