namespace Torderel.Framework.Windows.Forms.Visualizers
{
	using Environment = System.Environment;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;

	using Torderel.Framework.Windows.Forms.Properties;

	/// <summary>
	/// Borderless startup window. The background image is stretched over the whole form in
	/// OnPaintBackground instead of being laid out by the base class.
	/// </summary>
	internal class SplashScreen : Form
	{
		private readonly TextBox tbTraceOutput;
		// ReSharper disable once RedundantDefaultMemberInitializer
		private readonly Image customSplashScreenImage = null;
		private IContainer components;

		#region Static Fields

		private static readonly Image SplashScreenImage = Resources.Generische_Startkachel;

		#endregion

		#region Constructors and Destructor

		public SplashScreen(bool showTrace)
		{
			this.InitializeComponent();

			this.BackgroundImage = SplashScreenImage;

#pragma warning disable 612
			// Autoscaling stays off so the trace box's fixed pixel position and size keep lining
			// up with the background image.
			this.AutoScaleMode = AutoScaleMode.None;
#pragma warning restore 612
			this.SuspendLayout();

			var assembly = Assembly.GetEntryAssembly();
			object[] customAttributes = null;
			if(assembly != null)
			{
				customAttributes = assembly.GetCustomAttributes(typeof(AssemblySplashNameAttribute), false);
			}

			// The title comes from the first AssemblySplashNameAttribute on the entry assembly.
			// With no entry assembly or no attribute, the product name is used.
			if(customAttributes != null && customAttributes.Length > 0)
			{
				var attribute = (AssemblySplashNameAttribute)customAttributes[0];
				this.Text = attribute.SplashName;
			}
			else
			{
				this.Text = Application.ProductName;
			}

			// The log box exists only on request. Without it, AddTraceLine does nothing.
			if(showTrace)
			{
				this.tbTraceOutput = new TextBox();

				this.tbTraceOutput.WordWrap = false;
				this.tbTraceOutput.TabIndex = 3;
				this.tbTraceOutput.Size = new Size(520, 125);
				this.tbTraceOutput.ScrollBars = ScrollBars.Vertical;
				this.tbTraceOutput.ReadOnly = true;
				this.tbTraceOutput.Name = "tbTraceOutput";
				this.tbTraceOutput.Multiline = true;
				this.tbTraceOutput.Location = new Point(25, 235);
				this.tbTraceOutput.Font = new Font("Verdana", 8.25F);
				this.tbTraceOutput.CausesValidation = false;
				this.Controls.Add(this.tbTraceOutput);
			}

			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Anything that is not an Image, including null, falls back to the built-in splash image,
		/// both here and when painting.
		/// </summary>
		public SplashScreen(bool showTrace, object customSplashScreenImage)
		{
			this.InitializeComponent();

			this.customSplashScreenImage = customSplashScreenImage as Image;

			this.BackgroundImage = this.customSplashScreenImage ?? SplashScreenImage;
#pragma warning disable 612
			this.AutoScaleMode = AutoScaleMode.None;
#pragma warning restore 612
			this.SuspendLayout();

			var assembly = Assembly.GetEntryAssembly();
			object[] customAttributes = null;
			if(assembly != null)
			{
				customAttributes = assembly.GetCustomAttributes(typeof(AssemblySplashNameAttribute), false);
			}

			if(customAttributes != null && customAttributes.Length > 0)
			{
				var attribute = (AssemblySplashNameAttribute)customAttributes[0];
				this.Text = attribute.SplashName;
			}
			else
			{
				this.Text = Application.ProductName;
			}

			if(showTrace)
			{
				this.tbTraceOutput = new TextBox();

				this.tbTraceOutput.WordWrap = false;
				this.tbTraceOutput.TabIndex = 3;
				this.tbTraceOutput.Size = new Size(520, 125);
				this.tbTraceOutput.ScrollBars = ScrollBars.Vertical;
				this.tbTraceOutput.ReadOnly = true;
				this.tbTraceOutput.Name = "tbTraceOutput";
				this.tbTraceOutput.Multiline = true;
				this.tbTraceOutput.Location = new Point(25, 235);
				this.tbTraceOutput.Font = new Font("Verdana", 8.25F);
				this.tbTraceOutput.CausesValidation = false;
				this.Controls.Add(this.tbTraceOutput);
			}

			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Sealed because the constructors assign Text, so no derived override can run during
		/// construction.
		/// </summary>
		public sealed override string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}
		#endregion

		#region Methods

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Paints the image scaled to the current form size. No background colour is filled first.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if(e?.Graphics != null)
				e.Graphics.DrawImage(this.customSplashScreenImage ?? SplashScreenImage, 0, 0, this.Width, this.Height);
		}

		/// <summary>
		/// Callable from any thread. From another thread the append is posted with BeginInvoke, so
		/// the caller does not wait. On the UI thread, lines written before the handle exists are
		/// dropped.
		/// </summary>
		public void AddTraceLine(string message)
		{
			if(this.tbTraceOutput == null) return;
			// Every message ends up as its own line, since word wrap is off.
			message += Environment.NewLine;
			if(this.InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(() => this.tbTraceOutput.AppendText(message)));
			}
			else
			{
				if(this.IsHandleCreated)
				{
					this.tbTraceOutput.AppendText(message);
				}
			}
		}

		#region InitializeComponent()
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
			this.SuspendLayout();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CausesValidation = false;
			this.ClientSize = new System.Drawing.Size(269, 189);
			this.ControlBox = false;
			this.Cursor = System.Windows.Forms.Cursors.AppStarting;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SplashScreen";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SplashScreen";
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}
