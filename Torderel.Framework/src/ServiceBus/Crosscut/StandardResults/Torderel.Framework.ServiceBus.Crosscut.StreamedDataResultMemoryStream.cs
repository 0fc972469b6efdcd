using System;
using System.IO;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardResults
{
    /// <summary>
    /// Memory stream that raises OnClosing before it closes.
    /// </summary>
    public class StreamedDataResultMemoryStream : MemoryStream
    {
        #region Events

        public EventHandler<EventArgs> OnClosing;

        #endregion

        #region Methods

        /// <summary>
        /// The handler is copied first so a change to OnClosing during the call cannot cause a null
        /// call.
        /// </summary>
        public override void Close()
        {
            EventHandler<EventArgs> handler = OnClosing;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }

            base.Close();
        }

        #endregion

        #region Constructor

        public StreamedDataResultMemoryStream(byte[] buffer)
            : base(buffer)
        {
        }

        #endregion
    }
}
