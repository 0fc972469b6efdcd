using Torderel.Cti.Buddylib;
using System;

namespace Torderel.Models
{
    /// <summary>
    /// CallData may be null, since nothing here assigns it.
    /// </summary>
    public class TorderelCallDataEventArgs : EventArgs
    {
        public CallData CallData { get; set; }
    }
}
