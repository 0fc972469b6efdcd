using System;


namespace Torderel.VGS.BusinessCore.MainController.Business
{
    [Flags]
    public enum SynchronizationState
    {
        None = 0,

        Process = 1 << 1,

        Monthly = 1 << 2,

        Yearly = 1 << 3,

        CheckEntfaelltFolge = 1 << 4,
    }
}
