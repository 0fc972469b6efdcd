/*
 * Modal dialog for choosing a Leistungsbeschreibung code. The user can type a code, run a
 * case-insensitive full-text search, or pick a node in the tree; the chosen key always ends up in
 * txtEingabe. txtEingabe is bound to the injected controller together with the supplementary text
 * and the language. OnLoad fills the language list and the tree from the controller, so the
 * controller must be injected first, because nearly every handler dereferences it.
 * txtEingabe_TextChanged is the only place that shows or hides the supplementary-details block,
 * which is active only for codes starting with "10". OK checks mandatory fields and forbidden
 * characters, then passes key, text, supplement and language to
 * controller.AddLeistungsbeschreibung; on failure it sets the CancelCloseLB state entry instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Torderel.Framework;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.EventModel;

using Torderel.Framework.Windows.Forms;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Controls.ExtenderProviders;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    ///  SmartPart zur Anzeige der Leistungsbeschreibung
    /// </summary>
    [SmartPart("Torderel.Ixrenex.VVpro.LeistungsbeschreibungView")]
    public class LeistungsbeschreibungView : UserControl, ISmartPartInfoProvider
    {
        #region member
        /// <summary>
        /// Set through the Controller property and null until then; OnLoad, the click handlers and
        /// the full-text search all dereference it.
        /// </summary>
        private LeistungsbeschreibungController controller;
        /// <summary>
        /// Binds txtEingabe.Text to Code, rtextErgaenzendeAngaben.Text to Ergaenzung and
        /// gridcomboSprache.SelectedValue to Sprache, each writing back on every property change;
        /// its data source becomes the controller instance only in OnLoad.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceLeistungsbeschreibung;
        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private Torderel.Framework.Windows.Controls.ExtendedGroupBox extendedGroupBox1;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel1;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel2;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtEingabe;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel6;
        private Torderel.Framework.Windows.Controls.ExtendedGroupBox gbErgaenzendeAngaben;
        private Torderel.Framework.Windows.Controls.ExtendedLabel labelErgaenzendeAngaben;
        private Torderel.Framework.Windows.Controls.ExtendedLabel labelSprache;
        private System.Windows.Forms.Button btnUebersetzungsliste;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnOK;
        private Torderel.Framework.Windows.Controls.ExtendedRichTextBox rtextErgaenzendeAngaben;
        private Torderel.Framework.Windows.Controls.ExtendedTree treeLeistungsbeschreibungen;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel3;
        private Torderel.Framework.Windows.Controls.ExtendedGridComboBox gridcomboSprache;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel4;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtSuchen;
        private System.Windows.Forms.Button btnSuchen;
        private Torderel.Framework.Windows.Controls.ExtenderProviders.MarkerProvider markerProvider1;
        private Torderel.Framework.Windows.Controls.HelpButton helpButton1;
        private System.Windows.Forms.Button button_Abbrechen;
        /// <summary>
        /// Holds windowSmartPartInfo1, which describes the hosting window as modal, 800 by 700,
        /// with btnAbbrechen as cancel button; GetSmartPartInfo answers from it.
        /// </summary>
        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;
        /// <summary>
        /// Keys of the current full-text search that are still to be shown; element 0 is always the
        /// next hit and is removed once it has been shown.
        /// </summary>
        private List<string> m_SearchResult = new List<string>();
        private System.ComponentModel.IContainer components = null;
        #endregion  
    
        #region ctor
        /// <summary>
        /// Konstructor
        /// </summary>
        public LeistungsbeschreibungView()
        {
            // Diese Methode ist für die Unterstützung des Designers erforderlich.
            // Fügen Sie allen weiteren Code nach dem initializeComponent()-Aufruf ein   
            InitializeComponent();                     
        }
        #endregion
        #region methods
        /// <summary>
        /// Must run after the controller is set, since it reads its WorkItem; it replaces the
        /// context menu key assigned in the designer with "vvTreeContextMenu".
        /// </summary>
        private void InitTreeContextMenu()
        {
            treeLeistungsbeschreibungen.OwnContextMenu = true;
            treeLeistungsbeschreibungen.OwnerWorkItem = controller.WorkItem;
            treeLeistungsbeschreibungen.TreeContextMenuKey = "vvTreeContextMenu";
        }

        #endregion 

        #region properties
        /// <summary>
        /// Controller der LeistungsbeschreibungView
        /// Die Abhängigkeit wird vom Composite Framework eingeschleust und ggf. aktualisiert. 
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
        public LeistungsbeschreibungController Controller
        {
            get
            {
                return controller;
            }
            // The Dependency attribute lets the framework create a new controller when none is
            // present; a later set changes the controller used by the handlers, but the binding
            // source keeps the instance it received in OnLoad.
            set
            {
                controller = value;
            }
        }

        #endregion

        #region OnXXX methods
        /// <summary>
        /// Die OnLoad - Methode.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            // in der Basisklasse wird ein Event gefeuert. (Event+Delegate geerbt von UserControl)
            base.OnLoad(e);
            //man verbindet die DatenQuellen und bindet bestimmte Daten auch weitere Sachen 

            gridcomboSprache.Visible = true;
            // The value member "Kürzel" is what SelectedValue carries, and with it the bound
            // Sprache and the language strings passed on by the buttons; "Sprache" is only the
            // displayed text.
            gridcomboSprache.ValueMember = "Kürzel";
            gridcomboSprache.DisplayMember = "Sprache";
            gridcomboSprache.ColumnHeadersVisible = false;
            gridcomboSprache.DataSource = controller.dsSprachen;
            // Hides the Kürzel column in the dropdown so only the language name shows, then sizes
            // column 0 to its data.
            gridcomboSprache.DropDownControl.GetColumn(0, "Kürzel").Visible = false;
            gridcomboSprache.DropDownControl.PerformAutoSizeType = PerformAutoSizeType.OnData;
            gridcomboSprache.DropDownControl.PerformAutoSize(0);
            // erst binden, wenn die Sprachauswahl ihre Liste hat (das Setzen der Liste leert die Auswahl)
            bindingSourceLeistungsbeschreibung.DataSource = controller;

            // The binding set just above fills txtEingabe from the controller's Code, and the
            // combo stays visible only if that code starts with "10". For example, "10.1" keeps it
            // visible, while "2.6.2" or a single character hides it; the Length check keeps
            // Substring from throwing on short text.
            if (txtEingabe.Text.Length >= 2 && txtEingabe.Text.Substring(0, 2) == "10")
                gridcomboSprache.Visible = true;
            else
                gridcomboSprache.Visible = false;
            treeLeistungsbeschreibungen.OwnerWorkItem = controller.WorkItem;
            // Each load appends the controller's nodes to the tree, which starts empty from the
            // designer.
            foreach (ExtendedTreeNode extnode in controller.TreeNodes)
            {
                treeLeistungsbeschreibungen.Nodes.Add(extnode);
            }
            treeLeistungsbeschreibungen.SelectionType = ExtendedTree.SelectType.SingleSelect;
            treeLeistungsbeschreibungen.SingleClickMode = true;
            treeLeistungsbeschreibungen.SingleClickExecution = true;
            // Because everything is expanded first, the tree stays fully expanded when no node
            // matches the current code; it is collapsed only when the code is empty or a matching
            // node was found.
            treeLeistungsbeschreibungen.ExpandAll();
            if (String.IsNullOrEmpty(txtEingabe.Text))
                treeLeistungsbeschreibungen.CollapseAll();
            else
            {
                ExtendedTreeNode ctn = treeLeistungsbeschreibungen.GetNodeByKey(txtEingabe.Text);
                if (ctn != null)
                {
                    treeLeistungsbeschreibungen.CollapseAll();
                    ctn.Expand();
                    ctn.Selected = true;
                }
                else
                {
                    // Second attempt without dots, so "2.6.2" also finds a node keyed "262".
                    ctn = treeLeistungsbeschreibungen.GetNodeByKey(txtEingabe.Text.Replace(".", ""));
                    if (ctn != null)
                    {
                        treeLeistungsbeschreibungen.CollapseAll();
                        ctn.Expand();
                        ctn.Selected = true;
                    }
                }
            }
            InitTreeContextMenu();
        }

        #endregion

        #region ISmartPartInfoProvider Members
        /// <summary>
        /// Returns ISmartPartInfo.
        /// </summary>
        /// <param name="smartPartInfoType">SmartpartInfo-Type.</param>
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return infoProvider.GetSmartPartInfo(smartPartInfoType);
        }
        public event EventHandler RefreshSmartPartInfo;
        private void FireRefreshSmartPartInfo()
        {
            if (RefreshSmartPartInfo != null)
                RefreshSmartPartInfo(this, EventArgs.Empty);
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region EventPublication
        /// <summary>
        /// Publiziert das Event
        /// </summary>
        [EventPublication("Torderel.Ixrenex.VVpro.Events.UebersetzungslistenAnzeigen.Neu")]
        public event EventHandler UebersetzungslistenAnzeigen;

        /// <summary>
        /// Raised with the string "UebersetzungslistenAnzeigenEvent" as sender rather than the
        /// view, so subscribers receive a string, not a control.
        /// </summary>
        public void FireUebersetzungslistenAnzeigenEvent()
    {
      if (UebersetzungslistenAnzeigen != null)
      {
        UebersetzungslistenAnzeigen("UebersetzungslistenAnzeigenEvent", EventArgs.Empty);
      }
    }
    #endregion

        #region private methods
        /// <summary>
        ///   Klick auf den Button "Übersetzungsliste"
        /// </summary>
        private void btnUebersetzungsliste_Click(object sender, EventArgs e)
        {
            // Empty string when no language is chosen, so the state entry always holds a string.
            string sprache = "";
            if (gridcomboSprache.SelectedValue != null)
                sprache = gridcomboSprache.SelectedValue.ToString();
            // Only records the language under the RunUebersetzungsliste state key; this handler
            // does nothing else.
            controller.State["Torderel.Ixrenex.VVpro.StateKeys.Leistungsbeschreibung.RunUebersetzungsliste"] = sprache;
        }

        /// <summary>
        ///   Klick auf den Button "OK"
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each failed check sets CancelCloseLB to true and returns before
            // AddLeistungsbeschreibung. btnOK itself carries DialogResult.OK, so within this
            // handler that flag is the only signal that the selection failed.
            if (!MandatoryFieldsOk())
            {
                Controller.ShowMandatoryErrorMessage();
                controller.State["Torderel.Ixrenex.VVpro.StateKeys.AuswahlLeistungsbeschreibung.CancelCloseLB"] = true;
                return;
            }
            // The controller returns the offending characters; null or empty means the
            // supplementary text passed.
            string sUngueltigeZeichen = KeineUnerlaubtenZeichenVerwendet();
            if (!String.IsNullOrEmpty(sUngueltigeZeichen))
            {
                Controller.ShowUnerlaubteZeichenMessage(rtextErgaenzendeAngaben.Text, sUngueltigeZeichen);
                controller.State["Torderel.Ixrenex.VVpro.StateKeys.AuswahlLeistungsbeschreibung.CancelCloseLB"] = true;
                rtextErgaenzendeAngaben.Focus();
                return;
            }
            // Without an active tree node there is nothing to add, even if a code was typed into
            // txtEingabe.
            ExtendedTreeNode ctn = treeLeistungsbeschreibungen.ActiveNode;
            if (ctn == null)
            {
                controller.State["Torderel.Ixrenex.VVpro.StateKeys.AuswahlLeistungsbeschreibung.CancelCloseLB"] = true;
                return;
            }
            string sKey = ctn.Key;
            string sText = ctn.Text;
            string sErgaenzendeAngaben = "";
            string sSprache = "";

            // If a node text starts with its key, only the rest is passed on: key "2.6.2" with
            // text "2.6.2 Reinigung" yields "Reinigung". Every occurrence of key plus space is
            // removed.
            sText = sText.Replace(sKey + " ", "");

            sErgaenzendeAngaben = rtextErgaenzendeAngaben.Text;
            // The language may still be empty here for codes not starting with "10", since
            // MandatoryFieldsOk requires it only for those.
            if (gridcomboSprache.SelectedValue!=null)
                sSprache = gridcomboSprache.SelectedValue.ToString();
            
            controller.AddLeistungsbeschreibung(sKey, sText, sErgaenzendeAngaben, sSprache);
        }

        /// <summary>   prüft ob in den ergänzenden Angaben unerlaubte Zeichen vorkommen  </summary>
        private string KeineUnerlaubtenZeichenVerwendet()
        {
            // Forwards the current supplementary text; the result is read as described in
            // btnOK_Click.
            return controller.KeineUnerlaubtenZeichenVerwendet(rtextErgaenzendeAngaben.Text);
        }

        /// <summary>
        ///   OnTextChnaged von der TextBox im Bereich "Direkteingabe:"
        /// </summary>
        private void txtEingabe_TextChanged(object sender, EventArgs e)
        {
            // Tree navigation runs only while the user types in this box. When the tree click, the
            // search or OnLoad's binding set the text, the box has no focus, so the tree they
            // positioned is not collapsed again.
            if (txtEingabe.Focused)
            {
                if (String.IsNullOrEmpty(txtEingabe.Text))
                    treeLeistungsbeschreibungen.CollapseAll();
                else
                {
                    ExtendedTreeNode ctn = treeLeistungsbeschreibungen.GetNodeByKey(txtEingabe.Text);
                    if (ctn != null)
                    {
                        treeLeistungsbeschreibungen.CollapseAll();
                        ctn.Expand();
                        ctn.Selected = true;
                    }
                    else
                    {
                        ctn = treeLeistungsbeschreibungen.GetNodeByKey(txtEingabe.Text.Replace(".", ""));
                        if (ctn != null)
                        {
                            treeLeistungsbeschreibungen.CollapseAll();
                            ctn.Expand();
                            ctn.Selected = true;
                        }
                    }
                }
            }
            // The visibility toggling runs on every change, focused or not, and the Length check
            // guards Substring(0, 2). For example, "1" hides the block, "10" and "10.3" show it,
            // and "11.3" hides it.
            if (txtEingabe.Text.Length > 1)
            {
                if (txtEingabe.Text.Substring(0, 2) == "10")
                {
                    rtextErgaenzendeAngaben.Enabled = true;
                    gridcomboSprache.Enabled = true;
                    btnUebersetzungsliste.Enabled = true;
                    rtextErgaenzendeAngaben.Visible = true;
                    gridcomboSprache.Visible = true;
                    btnUebersetzungsliste.Visible = true;
                    labelErgaenzendeAngaben.Visible = true;
                    labelSprache.Visible = true;
                    gbErgaenzendeAngaben.Visible = true;
                }
                else
                {
                    rtextErgaenzendeAngaben.Enabled = false;
                    gridcomboSprache.Enabled = false;
                    btnUebersetzungsliste.Enabled = false;
                    rtextErgaenzendeAngaben.Visible = false;
                    gridcomboSprache.Visible = false;
                    btnUebersetzungsliste.Visible = false;
                    labelErgaenzendeAngaben.Visible = false;
                    labelSprache.Visible = false;
                    gbErgaenzendeAngaben.Visible = false;
                }
            }
            else
            {
                rtextErgaenzendeAngaben.Enabled = false;
                gridcomboSprache.Enabled = false;
                btnUebersetzungsliste.Enabled = false;
                rtextErgaenzendeAngaben.Visible = false;
                gridcomboSprache.Visible = false;
                btnUebersetzungsliste.Visible = false;
                labelErgaenzendeAngaben.Visible = false;
                labelSprache.Visible = false;
                gbErgaenzendeAngaben.Visible = false;
            }

        }

        /// <summary>
        ///  Klick auf den BUtton "btnSuchen"
        /// </summary>
        private void btnSuchen_Click(object sender, EventArgs e)
        {
            Volltextsuche();
        }

        private void txtSuchen_TextChanged(object sender, EventArgs e)
        {
            // Any edit of the search text resets the caption, so the next search builds a new hit
            // list instead of continuing the old one.
            btnSuchen.Text = "&Suchen";
        }

        private void txtSuchen_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter ('\r') in the search box behaves like clicking btnSuchen.
            if (e.KeyChar == '\r')
            {
                Volltextsuche();
            }
        }
        /// <summary>   prüft ob alle Mußfelder gefüllt sind</summary>
        private bool MandatoryFieldsOk()
        {
            // Codes shorter than two characters or not starting with "10" need no further fields
            // and always pass.
            if (txtEingabe.Text.Length > 1)
            {
                if (txtEingabe.Text.Substring(0, 2) == "10")
                {
                    // Whitespace-only text counts as empty; the first failing control gets focus,
                    // the supplement before the language.
                    if (String.IsNullOrEmpty(rtextErgaenzendeAngaben.Text.Trim()))
                    {
                        rtextErgaenzendeAngaben.Focus();
                        return false;
                    }
                    else if (gridcomboSprache.SelectedValue == null)
                    {
                        gridcomboSprache.Focus();
                        return false;
                    }
               }
            }
            return true;
        }
        //Volltextsuche
        private void Volltextsuche()
        {
            // The button caption doubles as search state: "&Suchen" starts a new search and
            // "&Weitersuchen" steps through m_SearchResult.
            string suchtext = txtSuchen.Text;

            // Trace for hits K1, K2 and K3. The first call (caption "&Suchen") builds [K1, K2,
            // K3], shows K1, leaves [K2, K3] and switches the caption to "&Weitersuchen". The next
            // two calls take the else branch and show K2, then K3. The fourth call finds the list
            // empty with caption "&Weitersuchen", reports NoMoreFound and resets.
            if (btnSuchen.Text == "&Suchen" || m_SearchResult.Count == 0)
            {
                if (btnSuchen.Text != "&Weitersuchen")
                {
                    m_SearchResult.Clear();

                    // Searches controller.m_TreeNodeList, not the tree's own nodes. Matching is a
                    // case-insensitive substring test, so an empty search text matches every node.
                    foreach (ExtendedTreeNode ctn in controller.m_TreeNodeList)
                    {
                        if (ctn.Text.ToUpperInvariant().Contains(suchtext.ToUpperInvariant()))
                        {
                            m_SearchResult.Add(ctn.Key);
                        }
                    }

                    if (m_SearchResult.Count > 0)
                    {
                        // A key not present in the tree yields null; it is consumed anyway, so the
                        // next call moves on.
                        ExtendedTreeNode ctn = treeLeistungsbeschreibungen.GetNodeByKey(m_SearchResult[0]);
                        if (ctn != null)
                        {
                            treeLeistungsbeschreibungen.CollapseAll();
                            ctn.Expand();
                            ctn.Selected = true;
                            // Setting txtEingabe also updates the bound Code and the supplementary
                            // block, and skips tree navigation, since txtEingabe has no focus
                            // during a search.
                            txtEingabe.Text = ctn.Key;
                        }
                        m_SearchResult.Remove(m_SearchResult[0]);
                        btnSuchen.Text = "&Weitersuchen";
                    }
                    else
                        controller.NotFound();
                }
                else if(btnSuchen.Text == "&Weitersuchen")
                {
                    // End of the hit list: clears the code and restores the caption so the next
                    // call starts a fresh search.
                    controller.NoMoreFound();
                    treeLeistungsbeschreibungen.CollapseAll();
                    txtEingabe.Text = "";
                    btnSuchen.Text = "&Suchen";
                }

            }
            else
            {
                // Reached only when the caption is not "&Suchen" and hits remain, so element 0
                // exists.
                ExtendedTreeNode ctn = treeLeistungsbeschreibungen.GetNodeByKey(m_SearchResult[0]);
                if (ctn != null)
                {
                    treeLeistungsbeschreibungen.CollapseAll();
                    ctn.Expand();
                    ctn.Selected = true;
                    txtEingabe.Text = ctn.Key;
                }
                m_SearchResult.Remove(m_SearchResult[0]);
            }            
        }

        /// <summary>
        /// Baum nach einem Linksklick angeklickt
        /// </summary>
        private void treeLeistungsbeschreibungen_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Acts only on a left click on a node that is already selected while the tree has
            // focus. It copies the key without re-navigating, because txtEingabe has no focus,
            // then toggles the node's expansion.
            if (e.Button == MouseButtons.Left)
            {
                if (treeLeistungsbeschreibungen.Focused)
                {
                    ExtendedTreeNode ctn = treeLeistungsbeschreibungen.GetNodeFromPoint(e.Location);
                    if (ctn != null && ctn.Selected)
                    {
                        txtEingabe.Text = ctn.Key;
                        if (ctn.Expanded)
                            ctn.Collapse();
                        else
                            ctn.Expand();
                    }
                }
            }
        }

        /// <summary>
        /// Baum nach einem Doppelklick angeklickt
        /// </summary>
        private void treeLeistungsbeschreibungen_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A left double click on the selected node copies its key and runs btnOK's click, so
            // the selection goes through the same checks and AddLeistungsbeschreibung as the OK
            // button.
            if (e.Button == MouseButtons.Left)
            {
                if (treeLeistungsbeschreibungen.Focused)
                {
                    ExtendedTreeNode ctn = treeLeistungsbeschreibungen.GetNodeFromPoint(e.Location);
                    if (ctn != null && ctn.Selected)
                    {
                        txtEingabe.Text = ctn.Key;
                        btnOK.PerformClick();
                    }
                }
            }
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes components only on an explicit Dispose; this covers the binding source
            // created with that container.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeistungsbeschreibungView));
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.btnSuchen = new System.Windows.Forms.Button();
            this.extendedLabel4 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.treeLeistungsbeschreibungen = new Torderel.Framework.Windows.Controls.ExtendedTree();
            this.labelSprache = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.labelErgaenzendeAngaben = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedGroupBox1 = new Torderel.Framework.Windows.Controls.ExtendedGroupBox();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.btnUebersetzungsliste = new System.Windows.Forms.Button();
            this.rtextErgaenzendeAngaben = new Torderel.Framework.Windows.Controls.ExtendedRichTextBox();
            this.bindingSourceLeistungsbeschreibung = new System.Windows.Forms.BindingSource(this.components);
            this.gbErgaenzendeAngaben = new Torderel.Framework.Windows.Controls.ExtendedGroupBox();
            this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel6 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.txtEingabe = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.gridcomboSprache = new Torderel.Framework.Windows.Controls.ExtendedGridComboBox();
            this.txtSuchen = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel3 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.helpButton1 = new Torderel.Framework.Windows.Controls.HelpButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.button_Abbrechen = new System.Windows.Forms.Button();
            this.markerProvider1 = new Torderel.Framework.Windows.Controls.ExtenderProviders.MarkerProvider();
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLeistungsbeschreibung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.markerProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = this.btnAbbrechen;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.MaximizeBox = false;
            this.windowSmartPartInfo1.MinimizeBox = false;
            this.windowSmartPartInfo1.MinimumSize = new System.Drawing.Size(800, 700);
            this.windowSmartPartInfo1.Modal = true;
            this.windowSmartPartInfo1.ShowIcon = false;
            this.windowSmartPartInfo1.ShowInTaskbar = false;
            this.windowSmartPartInfo1.Size = new System.Drawing.Size(800, 700);
            this.windowSmartPartInfo1.Title = "Leistungsbeschreibungen";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(0, 690);
            this.btnAbbrechen.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbbrechen.MaximumSize = new System.Drawing.Size(120, 0);
            this.btnAbbrechen.MinimumSize = new System.Drawing.Size(40, 0);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.markerProvider1.SetNoteLinkText(this.btnAbbrechen, "");
            this.markerProvider1.SetNoteText(this.btnAbbrechen, "");
            this.btnAbbrechen.Size = new System.Drawing.Size(40, 0);
            this.btnAbbrechen.TabIndex = 17;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.ColumnCount = 16;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Controls.Add(this.btnSuchen, 8, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel4, 6, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.treeLeistungsbeschreibungen, 1, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.labelSprache, 8, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.labelErgaenzendeAngaben, 1, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedGroupBox1, 1, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 1, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnUebersetzungsliste, 12, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.rtextErgaenzendeAngaben, 4, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.gbErgaenzendeAngaben, 1, 13);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel2, 1, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel6, 1, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtEingabe, 1, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.gridcomboSprache, 10, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtSuchen, 6, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel3, 3, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.helpButton1, 1, 19);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnAbbrechen, 0, 20);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnOK, 10, 19);
            this.extendedTableLayoutPanel1.Controls.Add(this.button_Abbrechen, 14, 19);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 21;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 700);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            // 
            // btnSuchen
            // 
            this.btnSuchen.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.extendedTableLayoutPanel1.SetColumnSpan(this.btnSuchen, 3);
            this.btnSuchen.Location = new System.Drawing.Point(485, 120);
            this.btnSuchen.Margin = new System.Windows.Forms.Padding(0);
            this.btnSuchen.Name = "btnSuchen";
            this.markerProvider1.SetNoteLinkText(this.btnSuchen, "");
            this.markerProvider1.SetNoteText(this.btnSuchen, "");
            this.btnSuchen.Size = new System.Drawing.Size(80, 23);
            this.btnSuchen.TabIndex = 7;
            this.btnSuchen.Text = "&Suchen";
            this.btnSuchen.UseVisualStyleBackColor = true;
            this.btnSuchen.Click += new System.EventHandler(this.btnSuchen_Click);
            // 
            // extendedLabel4
            // 
            this.extendedLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel4.Location = new System.Drawing.Point(345, 90);
            this.extendedLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel4.Name = "extendedLabel4";
            this.extendedLabel4.Size = new System.Drawing.Size(130, 20);
            this.extendedLabel4.TabIndex = 3;
            this.extendedLabel4.Text = "Volltextsuche:";
            this.extendedLabel4.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Bottom;
            // 
            // treeLeistungsbeschreibungen
            // 
            this.treeLeistungsbeschreibungen.CommandBarHost = null;
            this.treeLeistungsbeschreibungen.DeleteQuestionMessage = null;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.treeLeistungsbeschreibungen, 14);
            this.treeLeistungsbeschreibungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeLeistungsbeschreibungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeLeistungsbeschreibungen.LocalUpdateActionRoutes = true;
            this.treeLeistungsbeschreibungen.Location = new System.Drawing.Point(10, 196);
            this.treeLeistungsbeschreibungen.Margin = new System.Windows.Forms.Padding(0);
            this.treeLeistungsbeschreibungen.Name = "treeLeistungsbeschreibungen";
            this.treeLeistungsbeschreibungen.Size = new System.Drawing.Size(780, 353);
            this.treeLeistungsbeschreibungen.TabIndex = 9;
            this.treeLeistungsbeschreibungen.TreeContextMenuKey = "Torderel.Framework.Windows.Controls.TreeContextMenu";
            this.treeLeistungsbeschreibungen.TreeNodeContextMenuKey = "Torderel.Framework.Windows.Controls.TreeNodeContextMenu";
            this.treeLeistungsbeschreibungen.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeLeistungsbeschreibungen_MouseClick);
            this.treeLeistungsbeschreibungen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeLeistungsbeschreibungen_MouseDoubleClick);
            // 
            // labelSprache
            // 
            this.labelSprache.Location = new System.Drawing.Point(485, 599);
            this.labelSprache.Margin = new System.Windows.Forms.Padding(0);
            this.labelSprache.Name = "labelSprache";
            this.labelSprache.Size = new System.Drawing.Size(54, 22);
            this.labelSprache.TabIndex = 13;
            this.labelSprache.Text = "Sprache:";
            this.labelSprache.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Bottom;
            this.labelSprache.Visible = false;
            // 
            // labelErgaenzendeAngaben
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.labelErgaenzendeAngaben, 2);
            this.labelErgaenzendeAngaben.Location = new System.Drawing.Point(10, 599);
            this.labelErgaenzendeAngaben.Margin = new System.Windows.Forms.Padding(0);
            this.labelErgaenzendeAngaben.Name = "labelErgaenzendeAngaben";
            this.labelErgaenzendeAngaben.Size = new System.Drawing.Size(119, 22);
            this.labelErgaenzendeAngaben.TabIndex = 11;
            this.labelErgaenzendeAngaben.Text = "Ergänzende Angaben:";
            this.labelErgaenzendeAngaben.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Bottom;
            this.labelErgaenzendeAngaben.Visible = false;
            // 
            // extendedGroupBox1
            // 
            this.extendedGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedGroupBox1, 14);
            this.extendedGroupBox1.Location = new System.Drawing.Point(10, 60);
            this.extendedGroupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedGroupBox1.Name = "extendedGroupBox1";
            this.extendedGroupBox1.Size = new System.Drawing.Size(780, 20);
            this.extendedGroupBox1.TabIndex = 1;
            this.extendedGroupBox1.TabStop = false;
            this.extendedGroupBox1.Text = "Leistungsbeschreibung";
            // 
            // extendedLabel1
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel1, 14);
            this.extendedLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel1.Location = new System.Drawing.Point(10, 10);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(780, 40);
            this.extendedLabel1.TabIndex = 0;
            this.extendedLabel1.Text = "Hier können Sie die Leistungsbeschreibung auswählen. Hierzu können Sie den Code d" +
    "irekt eingeben, oder wählen Sie den entsprechenden Eintrag aus.";
            // 
            // btnUebersetzungsliste
            // 
            this.btnUebersetzungsliste.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.btnUebersetzungsliste, 3);
            this.btnUebersetzungsliste.Location = new System.Drawing.Point(685, 599);
            this.btnUebersetzungsliste.Margin = new System.Windows.Forms.Padding(0);
            this.btnUebersetzungsliste.MaximumSize = new System.Drawing.Size(120, 0);
            this.btnUebersetzungsliste.MinimumSize = new System.Drawing.Size(80, 23);
            this.btnUebersetzungsliste.Name = "btnUebersetzungsliste";
            this.markerProvider1.SetNoteLinkText(this.btnUebersetzungsliste, "");
            this.markerProvider1.SetNoteText(this.btnUebersetzungsliste, "");
            this.btnUebersetzungsliste.Size = new System.Drawing.Size(105, 23);
            this.btnUebersetzungsliste.TabIndex = 15;
            this.btnUebersetzungsliste.Text = "&Übersetzungsliste";
            this.btnUebersetzungsliste.UseVisualStyleBackColor = true;
            this.btnUebersetzungsliste.Visible = false;
            this.btnUebersetzungsliste.Click += new System.EventHandler(this.btnUebersetzungsliste_Click);
            // 
            // rtextErgaenzendeAngaben
            // 
            this.rtextErgaenzendeAngaben.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(206)))));
            this.extendedTableLayoutPanel1.SetColumnSpan(this.rtextErgaenzendeAngaben, 3);
            this.rtextErgaenzendeAngaben.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceLeistungsbeschreibung, "Ergaenzung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rtextErgaenzendeAngaben.DetectUrls = false;
            this.rtextErgaenzendeAngaben.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtextErgaenzendeAngaben.Location = new System.Drawing.Point(140, 599);
            this.markerProvider1.SetMandatory(this.rtextErgaenzendeAngaben, true);
            this.rtextErgaenzendeAngaben.Margin = new System.Windows.Forms.Padding(0);
            this.rtextErgaenzendeAngaben.Name = "rtextErgaenzendeAngaben";
            this.markerProvider1.SetNoteLinkText(this.rtextErgaenzendeAngaben, "");
            this.markerProvider1.SetNoteText(this.rtextErgaenzendeAngaben, "");
            this.extendedTableLayoutPanel1.SetRowSpan(this.rtextErgaenzendeAngaben, 3);
            this.rtextErgaenzendeAngaben.Size = new System.Drawing.Size(335, 58);
            this.rtextErgaenzendeAngaben.TabIndex = 12;
            this.rtextErgaenzendeAngaben.Text = "";
            this.rtextErgaenzendeAngaben.Visible = false;
            // 
            // bindingSourceLeistungsbeschreibung
            // 
            this.bindingSourceLeistungsbeschreibung.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.LeistungsbeschreibungController);
            // 
            // gbErgaenzendeAngaben
            // 
            this.gbErgaenzendeAngaben.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.gbErgaenzendeAngaben, 14);
            this.gbErgaenzendeAngaben.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbErgaenzendeAngaben.Location = new System.Drawing.Point(10, 569);
            this.gbErgaenzendeAngaben.Margin = new System.Windows.Forms.Padding(0);
            this.gbErgaenzendeAngaben.Name = "gbErgaenzendeAngaben";
            this.gbErgaenzendeAngaben.Size = new System.Drawing.Size(780, 20);
            this.gbErgaenzendeAngaben.TabIndex = 10;
            this.gbErgaenzendeAngaben.TabStop = false;
            this.gbErgaenzendeAngaben.Text = "Ergänzende Angaben zur Leistungsbeschreibung";
            this.gbErgaenzendeAngaben.Visible = false;
            // 
            // extendedLabel2
            // 
            this.extendedLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel2.Location = new System.Drawing.Point(10, 90);
            this.extendedLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel2.Name = "extendedLabel2";
            this.extendedLabel2.Size = new System.Drawing.Size(110, 20);
            this.extendedLabel2.TabIndex = 2;
            this.extendedLabel2.Text = "Direkteingabe:";
            this.extendedLabel2.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Bottom;
            // 
            // extendedLabel6
            // 
            this.extendedLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel6.Location = new System.Drawing.Point(10, 163);
            this.extendedLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel6.Name = "extendedLabel6";
            this.extendedLabel6.Size = new System.Drawing.Size(110, 23);
            this.extendedLabel6.TabIndex = 8;
            this.extendedLabel6.Text = "Auswahl:";
            this.extendedLabel6.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Bottom;
            // 
            // txtEingabe
            // 
            this.txtEingabe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEingabe.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Top;
            this.txtEingabe.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceLeistungsbeschreibung, "Code", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtEingabe.Location = new System.Drawing.Point(10, 120);
            this.txtEingabe.Margin = new System.Windows.Forms.Padding(0);
            this.txtEingabe.Name = "txtEingabe";
            this.markerProvider1.SetNoteLinkText(this.txtEingabe, "");
            this.markerProvider1.SetNoteText(this.txtEingabe, "");
            this.txtEingabe.Size = new System.Drawing.Size(110, 22);
            this.txtEingabe.TabIndex = 4;
            this.txtEingabe.TextChanged += new System.EventHandler(this.txtEingabe_TextChanged);
            // 
            // gridcomboSprache
            // 
            this.gridcomboSprache.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gridcomboSprache.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSourceLeistungsbeschreibung, "Sprache", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.gridcomboSprache.DisplayMember = null;
            this.gridcomboSprache.Location = new System.Drawing.Point(555, 600);
            this.markerProvider1.SetMandatory(this.gridcomboSprache, true);
            this.gridcomboSprache.Margin = new System.Windows.Forms.Padding(0);
            this.gridcomboSprache.MinimumSize = new System.Drawing.Size(50, 21);
            this.gridcomboSprache.Name = "gridcomboSprache";
            this.markerProvider1.SetNoteLinkText(this.gridcomboSprache, "");
            this.markerProvider1.SetNoteText(this.gridcomboSprache, "");
            this.gridcomboSprache.OwnerWorkItem = null;
            this.gridcomboSprache.SelectedItem = null;
            this.gridcomboSprache.SelectedRow = null;
            this.gridcomboSprache.SelectedValue = null;
            this.gridcomboSprache.Size = new System.Drawing.Size(120, 21);
            this.gridcomboSprache.TabIndex = 14;
            this.gridcomboSprache.ValueMember = null;
            this.gridcomboSprache.Visible = false;
            // 
            // txtSuchen
            // 
            this.txtSuchen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSuchen.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Top;
            this.txtSuchen.Location = new System.Drawing.Point(345, 120);
            this.txtSuchen.Margin = new System.Windows.Forms.Padding(0);
            this.txtSuchen.Name = "txtSuchen";
            this.markerProvider1.SetNoteLinkText(this.txtSuchen, "");
            this.markerProvider1.SetNoteText(this.txtSuchen, "");
            this.txtSuchen.Size = new System.Drawing.Size(130, 22);
            this.txtSuchen.TabIndex = 6;
            this.txtSuchen.TextChanged += new System.EventHandler(this.txtSuchen_TextChanged);
            this.txtSuchen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSuchen_KeyPress);
            // 
            // extendedLabel3
            // 
            this.extendedLabel3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel3, 2);
            this.extendedLabel3.Location = new System.Drawing.Point(130, 120);
            this.extendedLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel3.Name = "extendedLabel3";
            this.extendedLabel3.Size = new System.Drawing.Size(96, 23);
            this.extendedLabel3.TabIndex = 5;
            this.extendedLabel3.Text = "(z.B. 2.6.2)";
            this.extendedLabel3.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Bottom;
            // 
            // helpButton1
            // 
            this.helpButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpButton1.HelpManager = null;
            this.helpButton1.Image = ((System.Drawing.Image)(resources.GetObject("helpButton1.Image")));
            this.helpButton1.Location = new System.Drawing.Point(10, 667);
            this.helpButton1.Margin = new System.Windows.Forms.Padding(0);
            this.helpButton1.Name = "helpButton1";
            this.markerProvider1.SetNoteLinkText(this.helpButton1, "");
            this.markerProvider1.SetNoteText(this.helpButton1, "");
            this.helpButton1.Size = new System.Drawing.Size(24, 23);
            this.helpButton1.TabIndex = 31;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.extendedTableLayoutPanel1.SetColumnSpan(this.btnOK, 3);
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(620, 667);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.MinimumSize = new System.Drawing.Size(20, 0);
            this.btnOK.Name = "btnOK";
            this.markerProvider1.SetNoteLinkText(this.btnOK, "");
            this.markerProvider1.SetNoteText(this.btnOK, "");
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // button_Abbrechen
            // 
            this.button_Abbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Abbrechen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Abbrechen.Location = new System.Drawing.Point(710, 667);
            this.button_Abbrechen.Margin = new System.Windows.Forms.Padding(0);
            this.button_Abbrechen.MinimumSize = new System.Drawing.Size(20, 0);
            this.button_Abbrechen.Name = "button_Abbrechen";
            this.markerProvider1.SetNoteLinkText(this.button_Abbrechen, "");
            this.markerProvider1.SetNoteText(this.button_Abbrechen, "");
            this.button_Abbrechen.Size = new System.Drawing.Size(80, 23);
            this.button_Abbrechen.TabIndex = 32;
            this.button_Abbrechen.Text = "Abbrechen";
            this.button_Abbrechen.UseVisualStyleBackColor = true;
            // 
            // markerProvider1
            // 
            this.markerProvider1.LegacyFieldColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.markerProvider1.NoteFieldColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            // 
            // LeistungsbeschreibungView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "Torderel.Ixrenex.VVpro.LeistungsbeschreibungView";
            this.Size = new System.Drawing.Size(800, 700);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLeistungsbeschreibung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.markerProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
