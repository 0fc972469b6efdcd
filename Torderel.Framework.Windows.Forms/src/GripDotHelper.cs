using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// These are static, process-wide values shared by every caller; each stays 0 until something
    /// sets it.
    /// </summary>
    public static class GripDotHelper
    {
        #region PublicProperties

        public static float GripDotCountToolBar
        {
            get;
            set;
        }

        public static float GripDotCountToolWindowpane
        {
            get;
            set;
        }

        public static float GripDotCountSplitterBar
        {
            get;
            set;
        }
        #endregion PublicProperties 
    }
}
