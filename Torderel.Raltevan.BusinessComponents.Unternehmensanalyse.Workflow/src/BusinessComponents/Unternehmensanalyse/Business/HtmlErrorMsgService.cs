using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The message window's exchange with whoever orders it: the mode it is shown in (<see cref="EDlgAuswahl"/>;
    /// 0 the plain message) and the result it was closed with (-1 none yet).
    /// </summary>
    [Service(typeof(IHtmlErrorMsgService))]
    public class HtmlErrorMsgService : IHtmlErrorMsgService
    {
        private readonly object sync = new object();
        private int dlgAuswahl;
        private int dlgCloseResult = -1;

        /// <summary>The mode the next message window is shown in.</summary>
        public int DlgAuswahl
        {
            get { lock (sync) { return dlgAuswahl; } }
            set { lock (sync) { dlgAuswahl = value; dlgCloseResult = -1; } }
        }

        /// <summary>The result the last message window was closed with.</summary>
        public int DlgCloseResult
        {
            get { lock (sync) { return dlgCloseResult; } }
        }

        public int GetDlgAuswahl()
        {
            return DlgAuswahl;
        }

        public void SetDlgCloseResult(int closeResult)
        {
            lock (sync)
            {
                dlgCloseResult = closeResult;
            }
        }
    }
}
