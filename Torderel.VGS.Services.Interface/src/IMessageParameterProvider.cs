using System.Collections.Generic;

using Torderel.VGS.Core;

namespace Torderel.VGS.Services.Interface
{
    /// <summary>
    /// Exposes dialog parameters keyed by DialogParameterKeys, the same dictionary shape that
    /// ShowDialog takes and returns.
    /// </summary>
    public interface IMessageParameterProvider
    {
        #region Properties

        IDictionary<DialogParameterKeys, string> Parameters
        {
            get;
            set;
        }

        #endregion Properties
    }
}
