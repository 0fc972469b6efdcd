namespace Torderel.VGS.BusinessCore.MainController
{
    using System;

    /// <summary>
    /// UI-Steuerung
    /// </summary>
    public class DialogHandler
    {
        /// <summary>
        /// Lazy creates the one shared instance on the first GetSingleton call, thread-safe by
        /// default.
        /// </summary>
        private static readonly Lazy<DialogHandler> Singleton = new Lazy<DialogHandler>(() => new DialogHandler());

        public int OpenDialogCount { get; set; }

        public static DialogHandler GetSingleton()
        {
            return Singleton.Value;
        }
    }
}
