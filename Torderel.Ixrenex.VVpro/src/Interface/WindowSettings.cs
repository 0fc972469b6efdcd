using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Torderel.Framework.SettingsModel;

namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// Position, size and state of a window, stored through ISettings. Every property setter marks
    /// the settings as changed.
    /// </summary>
    [Serializable]
    public class WindowSettings : ISettings
    {
        private Point windowPos;
        private Size windowSize;
        private bool isDirty;
        private FormWindowState windowState;

        /// <summary>
        /// The defaults are position (100, 100), a size of 0 x 0 and the Normal state. Until a size
        /// is set, the object is not dirty.
        /// </summary>
        public WindowSettings()
        {
            // initialize Default
            this.windowPos = new Point(100, 100);
            // A size of 0 x 0 stands for no stored size.
            this.windowSize = new Size(0, 0);
            this.windowState = FormWindowState.Normal;
        }

        public Size Size
        {
            get
            {
                return (windowSize);
            }
            set
            {
                windowSize = value;
                this.isDirty = true;
            }
        }
        public FormWindowState State
        {
            get
            {
                return (windowState);
            }
            set
            {
                windowState = value;
                this.isDirty = true;
            }
        }

        public Point Position
        {
            get
            {
                return (windowPos);
            }
            set
            {
                windowPos = value;
                this.isDirty = true;
            }
        }

        #region ISettings Implementation
        //Requested ISettings Members
        [XmlIgnore]
        public bool IsDirty
        {
            get
            {
                return (this.isDirty);
            }
            set
            {
                isDirty = value;
            }
        }
        public void PrepareSaving()
        {
            //Requested ISettings Function - currently no special usage
        }
        #endregion //ISettings
    }
}
