using System;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Data;

namespace Torderel.VGS.BusinessCore.MainController.Data
{
    public class TabDataProcess : TabDataBase
    {
        /// <summary>
        /// Write-only from outside. It is passed to GetProcess only when the process is first
        /// loaded.
        /// </summary>
        public bool LockProcess { private get; set; }

        private IProcess process;

        public IProcess Process
        {
            get
            {
                return this.process ?? (this.process = this.BusinessController.GetProcess(this.Id, this.ProcessVersion, this.LockProcess));
            }
        }

        public int ProcessVersion { get; set; }

        public TabDataProcess(IProcess process, BusinessController businessController)
        {
            // The given process is cached, so for this tab GetProcess is never called and
            // LockProcess has no effect.
            this.process = process;
            this.Id = process.ProcessID;
            this.ProcessVersion = process.Version;
            this.BusinessController = businessController;
            this.LockProcess = true;
        }

        /// <summary>
        /// Locking is the default when the process is loaded later.
        /// </summary>
        public TabDataProcess(int processId, int processVersion, BusinessController businessController)
        {
            this.Id = processId;
            this.ProcessVersion = processVersion;
            this.BusinessController = businessController;
            this.LockProcess = true;
        }

        public TabDataProcess(int processId, int processVersion, BusinessController businessController, bool lockProcess)
        {
            this.Id = processId;
            this.ProcessVersion = processVersion;
            this.BusinessController = businessController;
            this.LockProcess = lockProcess;
        }
    }
}
