using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Data;

namespace Torderel.VGS.BusinessCore.MainController.Data
{
    public class TabDataInstance : TabDataBase
    {
        private IInstance instance;

        private IInstanceDescriptor instanceDescriptor;

        public TabDataInstance(int inId, BusinessController businessController)
        {
            this.Id = inId;
            this.BusinessController = businessController;
        }

        public int ActivityId { get; set; }

        public string ActivityNr { get; set; }

        public IInstance Instance
        {
            get
            {
                // Loaded through the controller on first read and kept. A null result is fetched
                // again on the next read.
                return this.instance ?? (this.instance = this.BusinessController.GetInstance(this.Id));
            }

            // Replaces the cached object without reloading, as ExchangeInstanceData does.
            set
            {
                this.instance = value;
            }
        }

        public IInstanceDescriptor InstanceDescriptor
        {
            get
            {
                return this.instanceDescriptor ?? (this.instanceDescriptor = this.BusinessController.GetInstanceDescriptor(this.Id));
            }

            set
            {
                this.instanceDescriptor = value;
            }
        }
    }
}
