using System.ComponentModel;
using System.Windows.Forms;

namespace Torderel.Framework.Windows.Forms.Visualizers {
  /// <summary>
	/// Form that visualizes the information gathered.
	/// </summary>

	internal class VisualizerForm : Form {
		#region InitializeComponent()
		private void InitializeComponent() {
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(VisualizerForm));
			this.MainWorkspace = new Torderel.Framework.Windows.Forms.Visualizers.TabWorkspace();
			this.SuspendLayout();
			// MainWorkspace
			resources.ApplyResources(this.MainWorkspace, "MainWorkspace");
			this.MainWorkspace.Multiline = true;
			this.MainWorkspace.Name = "MainWorkspace";
			this.MainWorkspace.SelectedIndex = 0;
			// VisualizerForm
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.MainWorkspace);
			this.Name = "VisualizerForm";
			this.ResumeLayout(false);
		}
		#endregion
		#region constructor and destructor
		/// <summary>
		/// Initializes a new instance of the <see cref="VisualizerForm"/> class.
		/// </summary>

		public VisualizerForm() {
			this.InitializeComponent();
		}
		#endregion
		#region methods overrides
		/// <summary>
		/// <see cref="Form.OnClosing"/>
		/// </summary>

		protected override void OnClosing(CancelEventArgs e) {
			// Cancel is set before Closing handlers run, so by default the window is minimized
			// instead of closed. A handler could still reset it.
			if(e != null) e.Cancel = true;
			this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			base.OnClosing(e);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>

		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(this.components != null) {
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#region generated designer code
		#region fields
		/// <summary>
		/// Required designer variable.
		/// </summary>

		private IContainer components = null;
		internal TabWorkspace MainWorkspace;
		#endregion
		#endregion
	}
}
