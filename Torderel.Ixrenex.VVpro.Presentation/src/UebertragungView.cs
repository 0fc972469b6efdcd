/*
 * A Windows Forms user control, shown as a modal window through its smart-part info provider, lets
 * the user enter a password and start or cancel a transfer through an injected controller. The
 * start click turns the displayed MB volume into a byte total for the progress bar and passes the
 * password to the controller. Three state-changed handlers run on the UI thread and receive status
 * lines, a final message and byte increments. Status lines are appended to the log and matched
 * against fixed phrases to re-enable the buttons, and increments drive the progress bar and the
 * remaining-time estimate. The byte counters and start time are shared between the click handler
 * and the progress handler, and the controller must be injected before OnLoad, which binds to it.
 */
using System;
using System.Windows.Forms;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.StateModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Ixrenex.VVpro.Interface;


namespace Torderel.Ixrenex.VVpro.Presentation
{
	[SmartPart("Torderel.Ixrenex.VVpro.UebertragungView")]
	public class UebertragungView : UserControl, ISmartPartInfoProvider
	{
		#region Felder
		/// <summary>
		/// Set through the Controller property; OnLoad and every handler dereference it without a
		/// null check, so it must be set before the control loads.
		/// </summary>
		private UebertragungController controller;
		/// <summary>
		/// Holds windowSmartPartInfo1, the modal window settings added in InitializeComponent.
		/// </summary>
		private SmartPartInfoProvider infoProvider;
		private BindingSource bindingSourceUebertragung;
		private WindowSmartPartInfo windowSmartPartInfo1;
		private ExtendedTableLayoutPanel extendedTableLayoutPanel1;
		private ExtendedLabel extendedLabel1;
		private ExtendedLabel extendedLabel2;
		/// <summary>
		/// Shows a password character; its text goes to both StarteUebertragung and
		/// UebertragungAbbrechen.
		/// </summary>
		private ExtendedTextBox txtPasswort;
		private ExtendedLabel extendedLabel3;
		private Button btnUebertragungStarten;
		/// <summary>
		/// Has no Click handler in this class; it only carries DialogResult.Cancel and is enabled
		/// or disabled together with the start button.
		/// </summary>
		private Button btnAbbrechen;
        private ExtendedLabel extendedLabel4;
        /// <summary>
        /// Read-only; OnLoad fills it from the controller and the start click parses it back, so
        /// its text must stay a number followed by " MB".
        /// </summary>
        private ExtendedTextBox txtUebertragungsvolumen;
        private ExtendedLabel extendedLabel5;
		private ProgressBar pbFortschritt;
		private ExtendedLabel extendedLabel6;
		/// <summary>
		/// Hidden in the designer, like its caption label, yet the progress handler still writes
		/// the estimate into it.
		/// </summary>
		private ExtendedLabel labelRestdauer;
		private ExtendedLabel labelUebertragungsvolumen;
		/// <summary>
		/// Read-only log: cleared on each start, appended to by status lines, replaced by the final
		/// message.
		/// </summary>
		private ExtendedRichTextBox rtxtUebertragungsmeldungen;
		private Torderel.Framework.Windows.Controls.HelpButton helpButton1;

		/// <summary>
		/// Bytes die insgesamt Übertragen werden sollen
		/// </summary>
		private int iBytesToTransfer = 0;
		/// <summary>
		/// Bytes die bislang Übertragen wurden
		/// </summary>
		private int iBytesTransfered = 0;
		/// <summary>
		/// Erfassungsbeginn
		/// </summary>
		private DateTime m_start = DateTime.Now;

		/// <summary>
		/// Owns bindingSourceUebertragung and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion
		
		#region Konstruktor
		/// <summary>
		/// Only builds the controls; the controller isn't injected yet, so nothing here may use it.
		/// </summary>
		public UebertragungView()
		{
			InitializeComponent();
		}
		#endregion

		#region Externe Definitionen
		/// <summary>
		/// With NotPresentBehavior.Exception, the builder treats a missing controller as an error
		/// instead of leaving the property null.
		/// </summary>
		[Dependency(NotPresentBehavior=NotPresentBehavior.Exception)]
		public UebertragungController Controller
		{
			get
			{
				return this.controller;
			}
			set
			{
				this.controller = value;
			}
		}
		#endregion

		#region Dissectable-Members
		protected override void OnLoad(EventArgs e)
		{

			base.OnLoad(e);

            // Binding is set after base.OnLoad, once the injected controller is available.
            this.bindingSourceUebertragung.DataSource = this.controller;
			// This volume text is what btnUebertragungStarten_Click later parses back into bytes.
			this.txtUebertragungsvolumen.Text = this.controller.Uebertragungsvolumen;
			this.labelUebertragungsvolumen.Text = this.controller.Uebertragungstext;
		}
		#endregion

		#region ISmartPartInfoProvider Members

		/// <summary>
		/// Provides a <see cref="ISmartPartInfo"/> object of the specified type
		/// </summary>
		/// <param name="smartPartInfoType">
		/// The type of the requested <see cref="ISmartPartInfo"/> object
		/// </param>
		/// <returns>
		/// A <see cref="ISmartPartInfo"/> object, or null as fallback.
		/// If <paramref name="smartPartInfoType"/> is not supported, null is returned.
		/// </returns>
		public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
		{
			// Returns the info provider's match for the requested type; its only item is the
			// window info set up in InitializeComponent.
			return infoProvider.GetSmartPartInfo(smartPartInfoType);
		}
		
		/// <summary>
		/// Fires when <see cref="SmartPartInfo"/> changed
		/// </summary>
		public event EventHandler RefreshSmartPartInfo;
		/// <summary>
		/// Raises RefreshSmartPartInfo only when at least one handler is attached.
		/// </summary>
		private void FireRefreshSmartPartInfo()
		{
			if(RefreshSmartPartInfo!= null)
				RefreshSmartPartInfo(this, EventArgs.Empty);
		}
		#endregion

		#region Dissectable-Undefined-Eventhandler
		/// <summary>
		/// The same button starts or cancels, chosen by its current caption.
		/// </summary>
		private void btnUebertragungStarten_Click(object sender, EventArgs e)
		{
			// An empty password returns before the progress bar or byte counters are reset.
			if (String.IsNullOrEmpty(this.txtPasswort.Text))
			{
                // Passes the empty-password case to the controller; nothing is started or
                // cancelled.
                this.controller.PwdMessage();
				return;
			}
			pbFortschritt.Value = 0;

			// The volume text is parsed with the current culture after stripping the " MB" suffix,
			// then converted from MB to bytes. For example, "2,5 MB" under a German culture gives
			// 2.5 * 1024 * 1024 = 2621440. Text that still doesn't parse makes Convert.ToDecimal
			// throw a FormatException.
			decimal ud = Convert.ToDecimal(
				txtUebertragungsvolumen.Text.Replace(" MB", "")) * new decimal(1024) * new decimal(1024);

			// ProgressBar.Maximum is an int, so volumes of 2048 MB or more are capped at
			// Int32.MaxValue.
			if (ud < new decimal(Int32.MaxValue))
				iBytesToTransfer = Convert.ToInt32(ud);
			else
				iBytesToTransfer = Int32.MaxValue;

			pbFortschritt.Maximum = iBytesToTransfer;
			pbFortschritt.Minimum = 0;
			// This reset, like the bar reset above, also runs on the cancel branch, because it
			// comes before the caption check.
			iBytesTransfered = 0;


			// The button caption doubles as the transfer state. These literals must match the
			// captions set here and in UpdateUebertragungsStatus, or a click will cancel instead
			// of starting.
			if (btnUebertragungStarten.Text == "Übertragung starten" ||
				btnUebertragungStarten.Text == "Übertragung wiederholen")
			{
				btnUebertragungStarten.Text = "Übertragung abbrechen";
				// Both buttons stay disabled until a status message below re-enables them.
				btnUebertragungStarten.Enabled = false;
				btnAbbrechen.Enabled = false;
				this.rtxtUebertragungsmeldungen.Text = "";
				// Start time for the remaining-time estimate in UebertragungFortschritt.
				m_start = DateTime.Now;
				this.controller.StarteUebertragung(this.txtPasswort.Text);  //Start
			}
			else
			{
				// By this point the bar and byte counter have already been reset to zero.
				this.controller.UebertragungAbbrechen(this.txtPasswort.Text);  //Cancel
			}
		}
		#endregion

		#region Externer-Undefined-StateChanged-Eventhandler
		/// <summary>
		/// Each new value of this state key is one status line, delivered on the UI thread.
		/// </summary>
		[StateChanged("Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.UebertragungsStatus", ThreadOption.UserInterface)]
		public void UpdateUebertragungsStatus(object sender, StateChangedEventArgs e)
		{

			string Meldung = e.NewValue.ToString();
			this.rtxtUebertragungsmeldungen.Text = this.rtxtUebertragungsmeldungen.Text + Meldung + Environment.NewLine;
			// Repaints at once so the new line shows before the checks below run.
			this.rtxtUebertragungsmeldungen.Refresh();

			// Outcomes are detected by substring match on the status text, so these literals must
			// match the controller's messages exactly. One message can match several blocks, and
			// each matching block runs in order.
			if (Meldung.Contains("Übertragung zum BZSt erfolgreich beendet.") ||
				Meldung.Contains("Übertragung zum Testserver erfolgreich beendet."))
			{
				controller.CreateDBLog(Meldung);
				// Fills the bar on success even if the summed increments fell short of the total.
				pbFortschritt.Value = pbFortschritt.Maximum;
				btnUebertragungStarten.Text = "Übertragung wiederholen";
				btnUebertragungStarten.Enabled = true;
				btnAbbrechen.Enabled = true;
                controller.SentMessage();

			}

			if (Meldung.Contains("Übertragung zum BZSt mit unbekannten Meldungen beendet."))
			{
				controller.CreateDBLog(Meldung);
				pbFortschritt.Value = pbFortschritt.Maximum;
				btnUebertragungStarten.Text = "Übertragung wiederholen";
				btnUebertragungStarten.Enabled = true;
				btnAbbrechen.Enabled = true;
                controller.SentUnknownMessage();
			}

			// On cancellation the bar keeps its last value; only the buttons are restored.
			if (Meldung.Contains("Übertragung abgebrochen."))
			{
				controller.CreateDBLog(Meldung);
				btnUebertragungStarten.Text = "Übertragung wiederholen";
				btnUebertragungStarten.Enabled = true;
				btnAbbrechen.Enabled = true;
			}

			// While already sent data is being deleted, both buttons stay disabled. Only the
			// following "erfolgreich gelöscht" message frees them again.
			if (Meldung.Contains("Bereits übertragene Daten werden gelöscht."))
			{
				controller.CreateDBLog(Meldung);
				btnUebertragungStarten.Enabled = false;
				btnAbbrechen.Enabled = false;
			}

			if (Meldung.Contains("Bereits übertragene Daten erfolgreich gelöscht."))
			{
				controller.CreateDBLog(Meldung);
				btnUebertragungStarten.Text = "Übertragung wiederholen";
				btnUebertragungStarten.Enabled = true;
				btnAbbrechen.Enabled = true;
			}
		}
		#endregion

		#region Externer-Undefined-StateChanged-Eventhandler
		/// <summary>
		/// Receives the closing message of a transfer on the UI thread.
		/// </summary>
		[StateChanged("Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.UebertragungBeendet", ThreadOption.UserInterface)]
		public void UebertragungBeendet(object sender, StateChangedEventArgs e)
		{
			string Meldung = e.NewValue.ToString();
			// Logged before the text box is overwritten.
			controller.CreateDBLog(Meldung);

			// This replaces the whole message log instead of appending to it, so earlier status
			// lines are discarded.
			this.rtxtUebertragungsmeldungen.Text = Meldung + Environment.NewLine;
			this.rtxtUebertragungsmeldungen.Refresh();
		}
		#endregion

		#region Externer-Undefined-StateChanged-Eventhandler
		/// <summary>
		/// Each value of this state key is a byte increment, converted with Convert.ToInt32.
		/// </summary>
		[StateChanged("Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.UebertragungFortschritt", ThreadOption.UserInterface)]
		public void UebertragungFortschritt(object sender, StateChangedEventArgs e)
		{
			try
			{
				// iBytesToTransfer stays 0 until the first start click, so progress events before
				// that change nothing.
				if (iBytesToTransfer > 0)
				{
					// Elapsed time since the start click.
					DateTime jetzt=DateTime.Now;
					TimeSpan ts = jetzt - m_start;

					// Whole seconds only; milliseconds are dropped. For example, 1 day 2 h 3 min 4
					// s gives 86400 + 7200 + 180 + 4 = 93784.
					decimal verstrichen = ts.Days * 86400 + ts.Hours * 3600 + ts.Minutes * 60 + ts.Seconds;
                    // Decimal minutes, so 90 s gives 1.5.
                    decimal vergangen = verstrichen / 60;//am Schluss in min.
					// Keeps the start button disabled for as long as increments arrive.
					btnUebertragungStarten.Enabled = false;
					// Each event carries an increment, which is accumulated into the running
					// total.
					iBytesTransfered = (int)Math.Min((long)iBytesTransfered + Convert.ToInt32(e.NewValue), (long)Int32.MaxValue);

					//da 2 MB in die Hochrechnung mit eingehen koennen iBytesToTransfered< iBytesTransfered nicht verwenden
					if (iBytesTransfered >= iBytesToTransfer)
					{
						// ProgressBar.Value must not exceed Maximum, so the total is used once the
						// sum reaches or passes it.
						pbFortschritt.Value = iBytesToTransfer;
                        vergangen = 0;//Übertragungsschätzung 0min
                        this.labelRestdauer.Text = vergangen.ToString() + "min.";
					}
					else
					{
						// If the running total is still 0, the division below throws
						// DivideByZeroException, which the catch traces and rethrows.
						pbFortschritt.Value = iBytesTransfered;
                        // Elapsed minutes are scaled by the bytes to transfer over the bytes
                        // transferred, and the elapsed part is then subtracted. For example, 5 min
                        // elapsed with half of the bytes transferred give 5 * 2 - 5 = 5.
                        vergangen = vergangen * pbFortschritt.Maximum / pbFortschritt.Value - vergangen;//verbleibende Zeit in min.
                        // Math.Round on a decimal rounds halves to even, so 2.5 becomes 2 and 3.5
                        // becomes 4.
                        vergangen = Math.Round(vergangen, 0);
						this.labelRestdauer.Text = Convert.ToInt32(vergangen).ToString() + "min.";
					}
				}
			}
			catch (Exception ex)
			{
				// Traced under this category before the exception goes back to the caller.
				EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
				// The exception is rethrown after tracing, so the caller still sees it.
				throw;
			}
		}
		#endregion

		#region Dissectable-DefaultEventhandler
		/// <summary>
		/// Wired to the control's Leave event in InitializeComponent and does nothing.
		/// </summary>
		private void UebertragungView_Leave(object sender, EventArgs e)
		{
		}
		#endregion

		#region Dissectable-Help-Methods
		/// <summary>
		/// Disposes the designer container, which holds the binding source, and then the base
		/// control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
		    if( disposing && components != null )
		    {
		        components.Dispose();
		    }
		    base.Dispose( disposing );
		}
		#endregion

		#region Dissectable-UserDesigned-Code
		#region Component Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UebertragungView));
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.labelUebertragungsvolumen = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel5 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.txtUebertragungsvolumen = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel4 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel3 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.txtPasswort = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.btnUebertragungStarten = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.rtxtUebertragungsmeldungen = new Torderel.Framework.Windows.Controls.ExtendedRichTextBox();
            this.pbFortschritt = new System.Windows.Forms.ProgressBar();
            this.helpButton1 = new Torderel.Framework.Windows.Controls.HelpButton();
            this.extendedLabel6 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.labelRestdauer = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.bindingSourceUebertragung = new System.Windows.Forms.BindingSource(this.components);
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUebertragung)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = null;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.MaximizeBox = false;
            this.windowSmartPartInfo1.MinimizeBox = false;
            this.windowSmartPartInfo1.MinimumSize = new System.Drawing.Size(800, 600);
            this.windowSmartPartInfo1.Modal = true;
            this.windowSmartPartInfo1.ShowIcon = false;
            this.windowSmartPartInfo1.ShowInTaskbar = false;
            this.windowSmartPartInfo1.Title = "Übertragung ans BZSt";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.ColumnCount = 15;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Controls.Add(this.labelUebertragungsvolumen, 7, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel5, 1, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtUebertragungsvolumen, 5, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel4, 1, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel3, 1, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtPasswort, 3, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel2, 1, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 1, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnUebertragungStarten, 11, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnAbbrechen, 13, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.rtxtUebertragungsmeldungen, 1, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.pbFortschritt, 3, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.helpButton1, 1, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel6, 11, 13);
            this.extendedTableLayoutPanel1.Controls.Add(this.labelRestdauer, 13, 13);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 17;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 600);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            // 
            // labelUebertragungsvolumen
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.labelUebertragungsvolumen, 7);
            this.labelUebertragungsvolumen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUebertragungsvolumen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.labelUebertragungsvolumen.Location = new System.Drawing.Point(260, 94);
            this.labelUebertragungsvolumen.Margin = new System.Windows.Forms.Padding(0);
            this.labelUebertragungsvolumen.Name = "labelUebertragungsvolumen";
            this.labelUebertragungsvolumen.Size = new System.Drawing.Size(530, 46);
            this.labelUebertragungsvolumen.TabIndex = 14;
            this.labelUebertragungsvolumen.Text = "Die voraussichtliche Übertragungsdauer hängt von Ihrer Internetverbindung und der Bandbreite zum BZSt-Server ab. Bei 384kbit Upload (DSL 6000) dauert die Übertragung voraussichtlich";
            this.labelUebertragungsvolumen.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Top;
            // 
            // extendedLabel5
            // 
            this.extendedLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel5.Location = new System.Drawing.Point(10, 500);
            this.extendedLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel5.Name = "extendedLabel5";
            this.extendedLabel5.Size = new System.Drawing.Size(65, 20);
            this.extendedLabel5.TabIndex = 9;
            this.extendedLabel5.Text = "Fortschritt:";
            this.extendedLabel5.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Top;
            // 
            // txtUebertragungsvolumen
            // 
            this.txtUebertragungsvolumen.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtUebertragungsvolumen.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.None;
            this.txtUebertragungsvolumen.Location = new System.Drawing.Point(155, 106);
            this.txtUebertragungsvolumen.Margin = new System.Windows.Forms.Padding(0);
            this.txtUebertragungsvolumen.Name = "txtUebertragungsvolumen";
            this.txtUebertragungsvolumen.ReadOnly = true;
            this.txtUebertragungsvolumen.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUebertragungsvolumen.Size = new System.Drawing.Size(95, 22);
            this.txtUebertragungsvolumen.TabIndex = 8;
            this.txtUebertragungsvolumen.Text = "xx.xxx,xx MB";
            this.txtUebertragungsvolumen.TextAlign = Torderel.Framework.Windows.Controls.Alignment.Right;
            // 
            // extendedLabel4
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel4, 3);
            this.extendedLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel4.Location = new System.Drawing.Point(10, 94);
            this.extendedLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel4.Name = "extendedLabel4";
            this.extendedLabel4.Size = new System.Drawing.Size(135, 46);
            this.extendedLabel4.TabIndex = 7;
            this.extendedLabel4.Text = "Übertragungsvolumen:";
            this.extendedLabel4.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Top;
            // 
            // extendedLabel3
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel3, 13);
            this.extendedLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel3.Location = new System.Drawing.Point(10, 150);
            this.extendedLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel3.Name = "extendedLabel3";
            this.extendedLabel3.Size = new System.Drawing.Size(780, 20);
            this.extendedLabel3.TabIndex = 3;
            this.extendedLabel3.Text = "Übertragungsmeldungen der Kommunikationsmodule:";
            // 
            // txtPasswort
            // 
            this.txtPasswort.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.None;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtPasswort, 3);
            this.txtPasswort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPasswort.Location = new System.Drawing.Point(88, 59);
            this.txtPasswort.Name = "txtPasswort";
            this.txtPasswort.Size = new System.Drawing.Size(159, 22);
            this.txtPasswort.TabIndex = 2;
            this.txtPasswort.UsePasswordChar = true;
            // 
            // extendedLabel2
            // 
            this.extendedLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel2.Location = new System.Drawing.Point(10, 56);
            this.extendedLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel2.Name = "extendedLabel2";
            this.extendedLabel2.Size = new System.Drawing.Size(65, 28);
            this.extendedLabel2.TabIndex = 1;
            this.extendedLabel2.Text = "Passwort:";
            this.extendedLabel2.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Top;
            // 
            // extendedLabel1
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel1, 13);
            this.extendedLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel1.Location = new System.Drawing.Point(10, 10);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(780, 36);
            this.extendedLabel1.TabIndex = 0;
            this.extendedLabel1.Text = resources.GetString("extendedLabel1.Text");
            // 
            // btnUebertragungStarten
            // 
            this.btnUebertragungStarten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUebertragungStarten.Location = new System.Drawing.Point(516, 562);
            this.btnUebertragungStarten.Margin = new System.Windows.Forms.Padding(0);
            this.btnUebertragungStarten.Name = "btnUebertragungStarten";
            this.btnUebertragungStarten.Size = new System.Drawing.Size(150, 23);
            this.btnUebertragungStarten.TabIndex = 5;
            this.btnUebertragungStarten.Text = "Übertragung starten";
            this.btnUebertragungStarten.UseVisualStyleBackColor = true;
            this.btnUebertragungStarten.Click += new System.EventHandler(this.btnUebertragungStarten_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAbbrechen.Location = new System.Drawing.Point(676, 562);
            this.btnAbbrechen.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(114, 23);
            this.btnAbbrechen.TabIndex = 6;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // rtxtUebertragungsmeldungen
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.rtxtUebertragungsmeldungen, 13);
            this.rtxtUebertragungsmeldungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtUebertragungsmeldungen.Location = new System.Drawing.Point(10, 180);
            this.rtxtUebertragungsmeldungen.Margin = new System.Windows.Forms.Padding(0);
            this.rtxtUebertragungsmeldungen.Name = "rtxtUebertragungsmeldungen";
            this.rtxtUebertragungsmeldungen.ReadOnly = true;
            this.rtxtUebertragungsmeldungen.Size = new System.Drawing.Size(780, 310);
            this.rtxtUebertragungsmeldungen.TabIndex = 15;
            this.rtxtUebertragungsmeldungen.Text = "";
            // 
            // pbFortschritt
            // 
            this.pbFortschritt.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.pbFortschritt, 11);
            this.pbFortschritt.Location = new System.Drawing.Point(85, 503);
            this.pbFortschritt.Margin = new System.Windows.Forms.Padding(0);
            this.pbFortschritt.Name = "pbFortschritt";
            this.pbFortschritt.Size = new System.Drawing.Size(705, 14);
            this.pbFortschritt.TabIndex = 10;
            // 
            // helpButton1
            // 
            this.helpButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.helpButton1.HelpManager = null;
            this.helpButton1.Image = ((System.Drawing.Image)(resources.GetObject("helpButton1.Image")));
            this.helpButton1.Location = new System.Drawing.Point(10, 562);
            this.helpButton1.Margin = new System.Windows.Forms.Padding(0);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(23, 23);
            this.helpButton1.TabIndex = 31;
            // 
            // extendedLabel6
            // 
            this.extendedLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel6.Location = new System.Drawing.Point(516, 530);
            this.extendedLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel6.Name = "extendedLabel6";
            this.extendedLabel6.Size = new System.Drawing.Size(144, 14);
            this.extendedLabel6.TabIndex = 11;
            this.extendedLabel6.Text = "voraussichtliche Restdauer:";
            this.extendedLabel6.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Top;
            this.extendedLabel6.Visible = false;
            // 
            // labelRestdauer
            // 
            this.labelRestdauer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.labelRestdauer.Location = new System.Drawing.Point(676, 530);
            this.labelRestdauer.Margin = new System.Windows.Forms.Padding(0);
            this.labelRestdauer.Name = "labelRestdauer";
            this.labelRestdauer.Size = new System.Drawing.Size(114, 14);
            this.labelRestdauer.TabIndex = 12;
            this.labelRestdauer.Text = "x.xxx min.";
            this.labelRestdauer.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Top;
            this.labelRestdauer.Visible = false;
            // 
            // bindingSourceUebertragung
            // 
            this.bindingSourceUebertragung.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.UebertragungController);
            // 
            // UebertragungView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "UebertragungView";
            this.Size = new System.Drawing.Size(800, 600);
            this.Leave += new System.EventHandler(this.UebertragungView_Leave);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUebertragung)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
