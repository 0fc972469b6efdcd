using System.Windows.Forms;

using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.Windows.Controls;
using Torderel.Ixrenex.VVpro.Interface;

namespace Torderel.Ixrenex.VVpro.Presentation
{
	[SmartPart("Torderel.Ixrenex.VVpro.WaitingProgressView")]
	public partial class WaitingProgressView : UserControl, ISmartPartInfoProvider
	{
		public WaitingProgressView()
		{
			// Builds the modal, borderless "please wait" layout with a continuous progress bar;
			// the dialog offers no cancel.
			InitializeComponent();
		}
	}
}
