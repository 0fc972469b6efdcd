using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.StateModel;
using Torderel.Framework.Windows.Controls;
using System;
using System.Windows.Forms;
using Torderel.Ixrenex.VVpro.Interface;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    [SmartPart("Torderel.Ixrenex.VVpro.ProtokollView")]
    public partial class ProtokollView : UserControl, ISmartPartInfoProvider
    {
        private ProtokollController controller;
        private BindingSource bindingSourceProtokoll;

        public ProtokollView()
        {
            InitializeComponent();
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.DoNotAssign)]
        public ProtokollController Controller
        {
            get { return controller; }
            set { this.controller = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.bindingSourceProtokoll.DataSource = controller;
            // The controller must be injected before load; the view dereferences it without a null
            // check.
            gridProtokolle.DataSource = controller.dsColNames;
            gridProtokolle.GetColumn(0, 0).Visible = false;
        }

        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        public event EventHandler RefreshSmartPartInfo;

        private void FireRefreshSmartPartInfo()
        {
            EventHandler handler = RefreshSmartPartInfo;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void extendedTableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
                      
        }

        private void btnAbrufen_Click(object sender, EventArgs e)
        {
            // The grid is cleared and rebound before the password check, so an empty password
            // still wipes the previously fetched protocol. The first column must be hidden again
            // after every rebind because a new DataSource regenerates the columns.
            controller.dsColNames.Clear();
            gridProtokolle.DataSource = controller.dsColNames;
            gridProtokolle.GetColumn(0, 0).Visible = false;
            if (string.IsNullOrEmpty(txtPasswort.Text))
            {
                controller.PwdMessage();

            }
            else
            {
                rtxtUebertragungsmeldungen.Text = "";
                // The caption is the only record of whether a transfer is running: "Protokoll
                // abrufen" starts one, any other caption cancels it. Renaming either caption here
                // without also changing it in UpdateUebertragungsstatus breaks the toggle.
                if (btnAbrufen.Text == "Protokoll abrufen")
                {
                    controller.LoadProtokolle(txtPasswort.Text);
                    btnAbrufen.Text = "Übertragung abbrechen";
                }
                else
                {
                    controller.UebertragungAbbrechen(txtPasswort.Text);
                    btnAbrufen.Text = "Protokoll abrufen";
                }
            }
        }


        private void btnAnzeigen_Click(object sender, EventArgs e)
        {
            foreach (GridRow gridRow in gridProtokolle.Selection.Rows)
            {
                object cellValue = gridRow.GetCellValue(gridProtokolle.GetColumn(0, "Inhalt"));
                // The "Inhalt" cell must hold a BZStProtokollAbruf, otherwise the cast throws.
                // With several rows selected, each is opened in turn.
                BZStProtokollAbruf protokoll = (BZStProtokollAbruf)cellValue;
                this.controller.OpenProtokoll(protokoll);
            }
        }

        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.UebertragungsStatus", ThreadOption.UserInterface)]
        public void UpdateUebertragungsStatus(object sender, StateChangedEventArgs e)
        {
            string meldung = e.NewValue.ToString();
            // Messages are appended in arrival order; Refresh forces a repaint while the transfer
            // is still running.
            this.rtxtUebertragungsmeldungen.Text = this.rtxtUebertragungsmeldungen.Text + meldung + Environment.NewLine;
            this.rtxtUebertragungsmeldungen.Refresh();
            // The button caption doubles as the transfer state read by btnAbrufen_Click, so
            // success must reset it to "Protokoll abrufen" or the next click would cancel instead
            // of fetch. The match is on message text, so any change to the transfer module's
            // wording stops this branch from firing.
            if (meldung.Contains("Übertragung vom BZSt erfolgreich beendet."))
            {
                this.btnAbrufen.Text = "Protokoll abrufen";
                this.btnAbbrechen.Enabled = true;
                gridProtokolle.DataSource = controller.dsColNames;
                gridProtokolle.GetColumn(0, 0).Visible = false;

            }
            // On cancellation the fetched rows are discarded, unlike the success branch, which
            // keeps them and only rebinds.
            if (meldung.Contains("Übertragung abgebrochen."))
            {
                this.btnAbrufen.Text = "Protokoll abrufen";
                this.btnAbbrechen.Enabled = true;
                controller.dsColNames.Clear();
                gridProtokolle.DataSource = controller.dsColNames;
                gridProtokolle.GetColumn(0, 0).Visible = false;

            }
        }

        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.UebertragungBeendet", ThreadOption.UserInterface)]
        public void UebertragungBeendet(object sender, StateChangedEventArgs e)
        {
            string meldung = e.NewValue.ToString();
            // Unlike the status handler, this replaces the log instead of appending, so only the
            // final message stays visible.
            this.rtxtUebertragungsmeldungen.Text =  meldung + Environment.NewLine;
            this.rtxtUebertragungsmeldungen.Refresh();
            
        }

        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            foreach (GridRow gridRow in gridProtokolle.Selection.Rows)
            {
                object cellValue = gridRow.GetCellValue(gridProtokolle.GetColumn(0, "Inhalt"));
                BZStProtokollAbruf protokoll = (BZStProtokollAbruf)cellValue;
                // Each selected row overwrites the same parent state key, so with several rows
                // selected only the last one is handed over.
                this.controller.WorkItem.Parent.State["Torderel.Ixrenex.VVpro.StateKeys.Protokoll.UebernehmeProtokollInhalt"] = protokoll;             

            }
        }


        private void gridProtokolle_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
        {
            this.btnAnzeigen.PerformClick();
        }

      

        private void button1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPasswort.Text))
            {
                controller.PwdMessage();

            }
            else
            {
                rtxtUebertragungsmeldungen.Text = "";
                controller.DeleteProtokolle(txtPasswort.Text);
            }
        }

        private void ProtokollView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
                      
        }

        private void txtPasswort_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            
                // Ctrl+Alt+F8 in the password box only sets the flag to true; nothing in this view
                // resets it.
                if (e.Alt && e.Control && e.KeyCode == Keys.F8)
                {
                    this.controller.WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.DebugMode"] = true;
                }

        }

        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.Protokoll.ProtokollUtf8", ThreadOption.UserInterface)]
        public void SetProtokollPfad(object sender, StateChangedEventArgs e)
        {
            // Values without a file name or content are ignored, so only a complete protocol is
            // imported.
            if (e.NewValue == null) return;
            var protokoll = (BZStProtokollAbruf)e.NewValue;
            if (string.IsNullOrEmpty(protokoll.fileName)) return;
            if (protokoll.Inhalt == null) return;
            this.Controller.ImportProtokoll(protokoll);

        }
    }
}
