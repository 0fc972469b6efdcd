using System;
using System.Windows.Forms;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Forms;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// The Form that is shown while waiting for the licence query
    /// </summary>
    [SmartPart("Torderel.Ixrenex.VVpro.LimaWaitingProgressView")]
    public partial class LimaWaitingProgressView : UserControl, ISmartPartInfoProvider
    {
        private SmartPartInfoProvider infoProvider;

        public LimaWaitingProgressView()
        {
            InitializeComponent();
        }
        #region ISmartPartInfoProvider Members


        /// <summary>
        /// Returns the modal fixed-dialog window info with no control box and no taskbar entry, so
        /// the user gets no window button to close the wait dialog.
        /// </summary>
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return infoProvider.GetSmartPartInfo(smartPartInfoType);
        }
        #endregion
        private void FireRefreshSmartPartInfo()
        {
            if (RefreshSmartPartInfo != null)
                RefreshSmartPartInfo(this, EventArgs.Empty);
        }

        public event EventHandler RefreshSmartPartInfo;
    }
}
