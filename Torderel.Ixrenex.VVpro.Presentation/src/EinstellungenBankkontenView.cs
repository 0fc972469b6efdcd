using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Torderel.Ixrenex.VVpro.Interface;

using Torderel.Framework.ActionModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.PresentationModel.CommandBars;

namespace Torderel.Ixrenex.VVpro.Presentation
{
  [SmartPart("Torderel.Ixrenex.VVpro.EinstellungenBankkontenView")]
  [ActionContext("View")]
  public class EinstellungenBankkontenView : UserControl, ISmartPartInfoProvider
  {
    #region Member

    private IVVproValidationServiceExtended validationService;
    private IActionForProgramStatistics actionForProgramStatistics;
    private EinstellungenController controller;
    private ISettingsManager settingsManager;

    #endregion

    #region Constructor
    public EinstellungenBankkontenView([ServiceDependency] IVVproValidationServiceExtended validationService)
    {
      this.validationService = validationService;

      InitializeComponent();
    }

    #endregion

    [EventPublication("topic://IActionManager/ActivateActionContext")]
    public event EventHandler<ActionContextEventArgs> ActivateActionContext;

    [EventPublication("topic://IActionManager/DeactivateActionContext")]
    public event EventHandler<ActionContextEventArgs> DeactivateActionContext;

    /// <summary>
    /// Menü-Button "Verwalten > Bankkonto löschen" anklickbar?
    /// </summary>
    /// <param name="status">Status der Aktion</param>
    [ActionStatus("VVpro.Bankkonto.Delete")]
    public void OnRemoveBankkontoState(CommandStatusQueryResult status)
    {
      try
      {
        // Disabled by default, and enabled only when the grid has at least one selected row.
        status.Executable = false;

        if ((gridBankkonten.Selection != null) && (gridBankkonten.Selection.Rows.Count > 0))
          status.Executable = true;
      }
      catch (System.Exception ex)
      {
        EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
        // The exception is traced and then rethrown, so the action framework still sees the
        // failure.
        throw;
      }
    }

    /// <summary>
    /// Menü-Button "Verwalten > Bankkonto löschen" clicked
    /// </summary>
    [ActionTarget("VVpro.Bankkonto.Delete")]
    public void OnRemoveBankkonto()
    {
      try
      {
        List<string> listAccountIds = new List<string>();
        bool mindestensEinGeloeschtesKontoImVVProzess = false;

        foreach (GridRow row in gridBankkonten.Selection.Rows)
        {
          // Rows with "Verknüpft" = "Ja" are never deleted. A single one among the selection
          // blocks the whole deletion, and the other selected ids collected here are then dropped.
          if (row.GetCellValue(gridBankkonten.GetColumn(0, "Verknüpft")).ToString() == "Ja")
          {
            mindestensEinGeloeschtesKontoImVVProzess = true;
          }
          else
          {
            object oGridValue = row.GetCellValue(gridBankkonten.GetColumn(0, "Id"));
            string cellStringValue = oGridValue.ToString();

            listAccountIds.Add(cellStringValue);
          }
        }

        // virtuelle Löschung im DataSet
        if (mindestensEinGeloeschtesKontoImVVProzess)
          controller.ShowCantDeleteBankkontoMessage();
        else
        {
          if (controller.ShowDeleteBankkontenMessage() == true)
          {
            // The view is marked dirty before the rows are removed, so the settings count as
            // changed even if a later step throws.
            controller.SetEinstellungenDirty("2");
            controller.DeleteBankkonten(listAccountIds);

            // The grid layout is written before the data source is reassigned and read back
            // afterwards, because rebinding resets column order and widths. Without the write,
            // changes the user made since the last save would be lost. The same sequence appears
            // after save and after starting a new account.
            WriteGridSettings();
            gridBankkonten.DataSource = controller.dsBankaccounts;
            ReadGridSettings();
            
            // These columns must be hidden again after every rebinding, because a restored layout
            // or a fresh binding can make them visible. Id is still read from hidden rows for
            // selection and deletion.
            gridBankkonten.GetColumn(0, "Id").Visible = false;
            gridBankkonten.GetColumn(0, "Locked").Visible = false;
            gridBankkonten.GetColumn(0, "Kontotyp").Visible = false;
          }
        }
      }
      catch (System.Exception ex)
      {
        EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
        throw;
      }
    }

    #region Kontextmenü

    /// <summary>
    /// Kontextmenü-Eintrag für Grid anhängen und Event-Verbindungen herstellen
    /// </summary>
    private void InitGridBankkontenContextMenu()
    {
      IContextMenuBuilder contextMenuBuilder = controller.WorkItem.Services.Get<IContextMenuBuilder>();

      contextMenuBuilder.AttachToGrid(gridBankkonten, controller.WorkItem);
      contextMenuBuilder.AddMenuItem("VVpro.Bankkonto.Delete", false);
      contextMenuBuilder.AddDefaultGridMenuEntries();
    }

    /// <summary>
    /// Kopieren-Menü "Alles kopieren" ist immer aktiv
    /// </summary>
    [ActionStatus("Torderel.Ixrenex.VVpro.CopyAll")]
    public void OnStateCopyAll(CommandStatusQueryResult status)
    {
      status.Executable = true;
    }

    /// <summary>
    /// Kopieren-Menü "Auswahl kopieren" ist immer aktiv
    /// </summary>
    [ActionStatus("VVpro.CopySelection")]
    public void OnStateCopySelection(CommandStatusQueryResult status)
    {
      status.Executable = true;
    }

    /// <summary>
    /// Kopieren-Menü: Alles kopieren
    /// </summary>
    [ActionTarget("Torderel.Ixrenex.VVpro.CopyAll")]
    public void OnTargetCopyAll()
    {
      try
      {
        IExtendedGridCommonFunctions extendedGridCommonFunctions = controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);

        extendedGridCommonFunctions.CopyAllEntriesToClipboard(this.gridBankkonten);
      }
      catch (System.Exception ex)
      {
        EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
        throw;
      }
    }

    /// <summary>
    /// Kopieren-Menü: Ausgewählte Zeile kopieren.
    /// </summary>
    [ActionTarget("VVpro.CopySelection")]
    public void OnTargetCopySelection()
    {
      try
      {
        IExtendedGridCommonFunctions extendedGridCommonFunctions = controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);

        extendedGridCommonFunctions.CopySelectedEntriesToClipboard(this.gridBankkonten);
      }
      catch (System.Exception ex)
      {
        EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
        throw;
      }
    }

    #endregion

    #region Properties

    private IActionForProgramStatistics ActionForProgramStatistics
    {
      get
      {
        // Resolved lazily on first use and cached; Get with true is expected to require that the
        // service exists.
        return actionForProgramStatistics ?? (actionForProgramStatistics = controller.WorkItem.Services.Get<IActionForProgramStatistics>(true));
      }
    }

    #endregion

    /// <summary>
    /// Controller
    /// </summary>
    [Dependency(NotPresentBehavior = NotPresentBehavior.DoNothing)]
    public EinstellungenController Controller
    {
      get { return controller; }
      set { controller = value; }
    }

    private void SetDataElementsToFields()
    {
    }

    protected override void OnLoad(System.EventArgs e)
    {
      base.OnLoad(e);

      // The controller is injected by property, after the constructor, so every use of controller
      // must wait until OnLoad.
      bindingSourceEinstellungenBankkonten.DataSource = controller;
      gridBankkonten.OwnerWorkItem = controller.WorkItem;

      // The grid key is also the key under which its layout settings are stored and read.
      gridBankkonten.Key = "GridEinstellungenBankkonten_Bankkonten";
      gridBankkonten.DefaultSettingsContextKey = "Torderel";
      gridBankkonten.ResetColumnCaption = false;

      gridBankkonten.DataSource = controller.dsBankaccounts;
      // settingsManager must be set before the first ReadGridSettings or WriteGridSettings call;
      // the Leave handler relies on OnLoad having run.
      settingsManager = controller.WorkItem.Services.Get<ISettingsManager>();
      ReadGridSettings();

      gridBankkonten.GetColumn(0, "Id").Visible = false;
      gridBankkonten.GetColumn(0, "Locked").Visible = false;
      gridBankkonten.GetColumn(0, "Kontotyp").Visible = false;

      InitGridBankkontenContextMenu();

      SetDataElementsToFields();

      // Bankerfassung anzeigen, standardmässig mit "neues Bankkonto" (-1)
      controller.LoadBankverbindungSmartPart(dwBankverbindung);
      if (controller.EinstellungenMaske.LoadBankverbindungDirect != null)
      {
        if (controller.EinstellungenMaske.LoadBankverbindungDirect == -1)
        {
          StarteErfassungNeueBankverbindung();
        }
        else
        {
          gridBankkonten.SelectedValue = controller.EinstellungenMaske.LoadBankverbindungDirect.ToString();

          // The button is clicked only when it reads "&Ändern", so a view already in edit mode is
          // not switched again. The value is matched against the grid's value member as a string.
          if (btnAendernSpeichern.Text == "&Ändern")
            btnAendernSpeichern.PerformClick();
        }
      }
    }

    protected override void OnEnter(System.EventArgs e)
    {
      base.OnEnter(e);

      // Copying the handler to a local avoids a race if a subscriber unsubscribes between the null
      // check and the call.
      var handler = this.ActivateActionContext;
      if (handler != null)
      {
        handler(this, new ActionContextEventArgs(this));
      }
    }

    protected override void OnLeave(System.EventArgs e)
    {
      base.OnLeave(e);

      var handler = this.DeactivateActionContext;
      if (handler != null)
      {
        handler(this, new ActionContextEventArgs(this));
      }
    }

    #region ISmartPartInfoProvider

    public ISmartPartInfo GetSmartPartInfo(System.Type smartPartInfoType)
    {
      return this.infoProvider.GetSmartPartInfo(smartPartInfoType);
    }

    public event System.EventHandler RefreshSmartPartInfo;

    private void FireRefreshSmartPartInfo()
    {
      if (this.RefreshSmartPartInfo != null)
        this.RefreshSmartPartInfo(this, System.EventArgs.Empty);
    }

    #endregion

    private void gridBankkonten_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // "&Übernehmen" means an account is being edited or created. Changing the selection then
      // asks first; if the user declines, the selection is cleared and the edited account stays
      // loaded.
      if (btnAendernSpeichern.Text == "&Übernehmen" && gridBankkonten.Selection.Rows.Count > 0)
      {
        if (controller.ShowSomethingChangedMessage() == true)
        {
          int i = 0;

          foreach (GridRow row in gridBankkonten.Selection.Rows)
          {
            i++;

            object oGridValue = row.GetCellValue(gridBankkonten.GetColumn(0, "Id"));
            // Convert.ToInt32 throws on a null or non-numeric id, unlike the TryParse path in
            // SetBankerfassungDaten.
            int id = Convert.ToInt32(oGridValue);

            // With several rows selected, the controller ends up holding the last row iterated.
            // The counter below only disables the button in that case.
            controller.selectedBankaccount(id);
            
            ellBankkontoImportieren.Enabled = false;
            controller.DisableBankverbindungInput();

            btnAendernSpeichern.Text = "&Ändern";
            btnAendernSpeichern.Enabled = true;
          }

          // bei Mehrfachauswahl ist Ändern nicht möglich
          if (i > 1)
          {
            btnAendernSpeichern.Enabled = false;
          }
        }
        else
        {
          gridBankkonten.ClearSelection();
        }
      }
      else
      {
        int i = 0;

        foreach (GridRow row in gridBankkonten.Selection.Rows)
        {
          i++;
          
          object oGridValue = row.GetCellValue(gridBankkonten.GetColumn(0, "Id"));
          int id = Convert.ToInt32(oGridValue);
         
          controller.selectedBankaccount(id);
          
          ellBankkontoImportieren.Enabled = false;

          btnAendernSpeichern.Text = "&Ändern";
          btnAendernSpeichern.Enabled = true;
        }

        // bei Mehrfachauswahl ist Ändern nicht möglich
        if (i > 1)
        {
          btnAendernSpeichern.Enabled = false;
        }
      }
    }

    #region ControllerLogic

    private bool MandatoryFieldsOk()
    {
      return controller.CheckBankverbindung();
    }

    #endregion

    private void btnAendernSpeichern_Click(object sender, System.EventArgs e)
    {
      if (btnAendernSpeichern.Text == "&Ändern")
      {
        EnterBankverbindungEditMode();
      }
      else
      {
        // Mandatory fields are checked before the IBAN, so a missing field shows the mandatory
        // message rather than an IBAN error. When the IBAN check fails it shows its own error and
        // nothing is saved.
        if (MandatoryFieldsOk())
        {
          // Gültigkeit der IBAN überprüfen. Speichern wird verhindert, wenn sie falsch ist.
          if (!IbanAndBlzKontonummerAreValid())
            return;

          controller.SaveBankkonto();

          controller.SetEinstellungenDirty("2");

          ellBankkontoImportieren.Enabled = false;
          btnAendernSpeichern.Text = "&Ändern";
          // The edit flag is cleared only after a successful save; on validation failure the view
          // stays in edit mode.
          controller.BankkontoInAenderung = false;

          WriteGridSettings();
          gridBankkonten.DataSource = controller.dsBankaccounts;
          ReadGridSettings();

          gridBankkonten.GetColumn(0, "Id").Visible = false;
          gridBankkonten.GetColumn(0, "Locked").Visible = false;
          gridBankkonten.GetColumn(0, "Kontotyp").Visible = false;

          controller.DisableBankverbindungInput();
        }
        else
        {
          // Pflichteingabe fehlt!
          controller.ShowMandatoryErrorMessage();
        }
      }
    }

    /// <returns><c>false</c>, wenn die IBAN - berechnet mit der aktuellen Kontonummer- und Blz-Eingabe - falsch ist. Sonst: <c>true</c>. Ein Fehler wird in diesem Fall angzeigt. </returns>
    private bool IbanAndBlzKontonummerAreValid()
    {
      return controller.CheckIbanIsValidWithCurrentBlzAndKontonummer();
    }

    private void EinstellungenBankkontenView_Leave(object sender, System.EventArgs e)
    {
      // The layout is saved whenever focus leaves the view, in addition to the saves around each
      // rebinding.
      WriteGridSettings();
    }

    #region SettingsManager

    private void ReadGridSettings()
    {
      GridSettings gridSettings = settingsManager.ReadSettings<GridSettings>(gridBankkonten.Key);

      gridBankkonten.LoadSettings(gridBankkonten, gridSettings);
    }

    private void WriteGridSettings()
    {
      Torderel.Ixrenex.VVpro.Interface.PresentationHelperFunctions.SaveGridSettings(gridBankkonten, settingsManager);
    }

    #endregion

    #region Bankkonto aus Stammdaten importieren

    private void ellBankkontoImportieren_LinkClicked(object sender, System.EventArgs e)
    {
      ActionForProgramStatistics.Execute("Torderel.EUVV.SDD.Import_Bankverbindung");
      FireBankkontoImportierenEvent();
    }

    /// <summary>
    ///  Bankkonto aus Stammdaten importieren
    /// </summary>
    [EventPublication("Torderel.Ixrenex.VVpro.Events.BankkontoImportieren", Torderel.Framework.EventModel.PublicationScope.Global)]
    public event System.EventHandler bankkontoImportierenEvent;
    private void FireBankkontoImportierenEvent()
    {
      if (this.bankkontoImportierenEvent != null)
      {
        System.EventArgs arg = new System.EventArgs();
        // The string is passed as sender instead of this view, so subscribers receive no reference
        // to the view.
        this.bankkontoImportierenEvent("BankkontoImportierenEvent", arg);
      }
    }
    #endregion
    #region DeleteButtonDrücken

    private void gridBankkonten_KeyDown(object sender, KeyEventArgs e)
    {
      // The Delete key skips the action status check, so it runs OnRemoveBankkonto even with an
      // empty selection; no rows means an empty deletion list and the confirmation still appears.
      if (e.KeyCode == Keys.Delete)
        OnRemoveBankkonto();
    }

    #endregion

    #region NeuesBankkontoStarten
    /// <summary>
    /// Der Click-Event auf einen ClickLabel (Neues Bankkonto)
    /// </summary>
    private void ellNeuesBankkonto_LinkClicked(object sender, System.EventArgs e)
    {
      // Neues Bankkonto anlegen
      StarteErfassungNeueBankverbindung();
    }

    private void StarteErfassungNeueBankverbindung()
    {
      controller.SetEinstellungenDirty("2");

      ellBankkontoImportieren.Enabled = true;
      btnAendernSpeichern.Text = "&Übernehmen";
      btnAendernSpeichern.Enabled = true;

      controller.bNewBankkonto = true;
      // The pre-decrement gives each new account a fresh id below any id handed out before, so
      // repeated "new account" starts never reuse an id. Example: idNewBankkonto 0 gives -1, then
      // -2 on the next start. OnLoad treats a LoadBankverbindungDirect of -1 as the signal to
      // start a new account.
      controller.idBankkonto = --controller.idNewBankkonto;

      WriteGridSettings();
      gridBankkonten.DataSource = controller.dsBankaccounts;
      ReadGridSettings();

      gridBankkonten.GetColumn(0, "Id").Visible = false;
      gridBankkonten.GetColumn(0, "Locked").Visible = false;
      gridBankkonten.GetColumn(0, "Kontotyp").Visible = false;

      controller.BankkontoInAenderung = true;
      controller.ClearAllInputFields();
      controller.EnableBankverbindungInput();
    }

    #endregion

    #region Doppelklick

    private void gridBankkonten_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
    {
      EnterBankverbindungEditMode();
    }

    #endregion

    #region Enter-Keycode

    private void gridBankkonten_KeyCodeEnterSelectedRow(object sender, KeyCodeEnterEventArgs e)
    {
      EnterBankverbindungEditMode();
    }

    #endregion

    private void EnterBankverbindungEditMode()
    {
      // The selected row is loaded into the input area before editing is enabled, so the fields
      // show the chosen account.
      SetBankerfassungDaten();

      controller.SetEinstellungenDirty("2");

      controller.bNewBankkonto = false;
      controller.BankkontoInAenderung = true;

      controller.EnableBankverbindungInput();
      btnAendernSpeichern.Text = "&Übernehmen";
      ellBankkontoImportieren.Enabled = true;
    }

    private void SetBankerfassungDaten()
    {
      if (gridBankkonten.Selection == null)
        return;
      if (gridBankkonten.Selection.Rows == null)
        return;
      if (gridBankkonten.Selection.Rows.Count == 0)
        return;

      GridRow gridRow = gridBankkonten.Selection.Rows[0];

      if (gridRow != null)
      {
        // The id cell is accepted only if it holds a string; any other cell type, or text that
        // does not parse, leaves the controller's selection unchanged without an error. Only the
        // first selected row is used.
        string gridStringValue = gridRow.GetCellValue(gridBankkonten.GetColumn(0, "Id")) as string;
        if (gridStringValue != null)
        {
          int bankaccountId;
          if (int.TryParse(gridStringValue, out bankaccountId))
          {
            controller.selectedBankaccount(bankaccountId);
          }
        }
      }
    }

    /// <summary>
    /// Lade die Minimalvariante der Bankerfassung
    /// </summary>
    public void LoadBankerfassungSmartPart()
    {
      controller.LoadBankverbindungSmartPart(dwBankverbindung);
    }

    #region Events

    private void EinstellungenBankkontenView_Enter(object sender, System.EventArgs e)
    {
    }

    private void gridBankkonten_Enter(object sender, System.EventArgs e)
    {
      // Entering the grid loads its selected row into the input area.
      SetBankerfassungDaten();
    }

    #endregion

    #region Designer generated code

    private ExtendedTableLayoutPanel extendedTableLayoutPanel1;
    private ExtendedGrid gridBankkonten;
    private Button btnAendernSpeichern;
    private BindingSource bindingSourceEinstellungenBankkonten;
    private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
    private ExtendedLinkLabel ellBankkontoImportieren;
    private Torderel.Framework.Windows.Controls.ExtenderProviders.MarkerProvider markerProvider1;
    private Torderel.Framework.Windows.Controls.ExtendedLinkLabel ellNeuesBankkonto;
    private Torderel.Framework.Windows.Forms.DeckWorkspace dwBankverbindung;
    private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider; 

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EinstellungenBankkontenView));
      this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
      this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
      this.btnAendernSpeichern = new System.Windows.Forms.Button();
      this.gridBankkonten = new Torderel.Framework.Windows.Controls.ExtendedGrid();
      this.ellNeuesBankkonto = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
      this.ellBankkontoImportieren = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
      this.dwBankverbindung = new Torderel.Framework.Windows.Forms.DeckWorkspace();
      this.markerProvider1 = new Torderel.Framework.Windows.Controls.ExtenderProviders.MarkerProvider();
      this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
      this.bindingSourceEinstellungenBankkonten = new System.Windows.Forms.BindingSource(this.components);
      this.extendedTableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.markerProvider1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEinstellungenBankkonten)).BeginInit();
      this.SuspendLayout();
      // 
      // windowSmartPartInfo1
      // 
      this.windowSmartPartInfo1.AcceptButton = null;
      this.windowSmartPartInfo1.CancelButton = null;
      this.windowSmartPartInfo1.Description = "";
      this.windowSmartPartInfo1.Size = new System.Drawing.Size(800, 600);
      this.windowSmartPartInfo1.Title = "Bankkonten (Antragsteller)";
      this.infoProvider.Items.Add(this.windowSmartPartInfo1);
      // 
      // extendedTableLayoutPanel1
      // 
      this.extendedTableLayoutPanel1.ColumnCount = 7;
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.extendedTableLayoutPanel1.Controls.Add(this.btnAendernSpeichern, 6, 13);
      this.extendedTableLayoutPanel1.Controls.Add(this.gridBankkonten, 0, 3);
      this.extendedTableLayoutPanel1.Controls.Add(this.ellNeuesBankkonto, 0, 1);
      this.extendedTableLayoutPanel1.Controls.Add(this.ellBankkontoImportieren, 0, 5);
      this.extendedTableLayoutPanel1.Controls.Add(this.dwBankverbindung, 0, 7);
      this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.extendedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
      this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
      this.extendedTableLayoutPanel1.RowCount = 15;
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
      this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 600);
      this.extendedTableLayoutPanel1.TabIndex = 0;
      // 
      // btnAendernSpeichern
      // 
      this.btnAendernSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAendernSpeichern.Enabled = false;
      this.btnAendernSpeichern.Location = new System.Drawing.Point(720, 562);
      this.btnAendernSpeichern.Margin = new System.Windows.Forms.Padding(0);
      this.btnAendernSpeichern.MinimumSize = new System.Drawing.Size(80, 23);
      this.btnAendernSpeichern.Name = "btnAendernSpeichern";
      this.markerProvider1.SetNoteLinkText(this.btnAendernSpeichern, "");
      this.markerProvider1.SetNoteText(this.btnAendernSpeichern, "");
      this.btnAendernSpeichern.Size = new System.Drawing.Size(80, 23);
      this.btnAendernSpeichern.TabIndex = 4;
      this.btnAendernSpeichern.Text = "&Ändern";
      this.btnAendernSpeichern.UseVisualStyleBackColor = true;
      this.btnAendernSpeichern.Click += new System.EventHandler(this.btnAendernSpeichern_Click);
      // 
      // gridBankkonten
      // 
      this.gridBankkonten.ActiveCell = null;
      this.gridBankkonten.ActiveRow = null;
      this.gridBankkonten.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.NaturalSort;
      this.gridBankkonten.BodyContextMenuKey = null;
      this.gridBankkonten.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.ByCellValueChange;
      this.extendedTableLayoutPanel1.SetColumnSpan(this.gridBankkonten, 7);
      this.gridBankkonten.CommandBarHost = null;
      this.gridBankkonten.DefaultSettingsContextKey = null;
      this.gridBankkonten.DeferredCalculationsEnabled = false;
      this.gridBankkonten.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridBankkonten.GotoSearchStrategy = null;
      this.gridBankkonten.GridSettingsChanged = false;
      this.gridBankkonten.GroupByRowContextMenuKey = null;
      this.gridBankkonten.HeaderContextMenuKey = null;
      this.gridBankkonten.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
      this.gridBankkonten.Key = null;
      this.gridBankkonten.Location = new System.Drawing.Point(0, 43);
      this.gridBankkonten.Margin = new System.Windows.Forms.Padding(0);
      this.gridBankkonten.MultiSelect = true;
      this.gridBankkonten.Name = "gridBankkonten";
      this.gridBankkonten.NoDataPrompt = "";
      this.gridBankkonten.OwnerWorkItem = null;
      this.gridBankkonten.PrintTorderelIcon = false;
      this.gridBankkonten.PrintFooter = false;
      this.gridBankkonten.PrintHeader = false;
      this.gridBankkonten.PrintOrientationLandscape = false;
      this.gridBankkonten.ResetColumnCaption = true;
      this.gridBankkonten.SelectedValue = null;
      this.gridBankkonten.ShowNoDataPrompt = false;
      this.gridBankkonten.SimpleSearchProvider = null;
      this.gridBankkonten.Size = new System.Drawing.Size(800, 150);
      this.gridBankkonten.TabIndex = 1;
      this.gridBankkonten.TabStop = true;
      this.gridBankkonten.UniversalLayoutGridSettings = null;
      this.gridBankkonten.UniversalLayoutGridSettingsContext = null;
      this.gridBankkonten.UseCalcManager = false;
      this.gridBankkonten.UseDefaultColors = true;
      this.gridBankkonten.ValueMember = null;
      this.gridBankkonten.SelectionChanged += new System.EventHandler<Torderel.Framework.Windows.Controls.SelectionChangedEventArgs>(this.gridBankkonten_SelectionChanged);
      this.gridBankkonten.DoubleClickSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.DoubleClickEventArgs>(this.gridBankkonten_DoubleClickSelectedRow);
      this.gridBankkonten.KeyDown += new System.EventHandler<System.Windows.Forms.KeyEventArgs>(this.gridBankkonten_KeyDown);
      this.gridBankkonten.KeyCodeEnterSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.KeyCodeEnterEventArgs>(this.gridBankkonten_KeyCodeEnterSelectedRow);
      this.gridBankkonten.Enter += new System.EventHandler(this.gridBankkonten_Enter);
      // 
      // ellNeuesBankkonto
      // 
      this.ellNeuesBankkonto.AccessibleName = "Neues Bankkonto anlegen";
      this.ellNeuesBankkonto.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
      this.ellNeuesBankkonto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.extendedTableLayoutPanel1.SetColumnSpan(this.ellNeuesBankkonto, 3);
      this.ellNeuesBankkonto.HintContent = null;
      this.ellNeuesBankkonto.ImageContent = ((System.Drawing.Image)(resources.GetObject("ellNeuesBankkonto.ImageContent")));
      this.ellNeuesBankkonto.Location = new System.Drawing.Point(0, 10);
      this.ellNeuesBankkonto.Margin = new System.Windows.Forms.Padding(0);
      this.ellNeuesBankkonto.Name = "ellNeuesBankkonto";
      this.ellNeuesBankkonto.Size = new System.Drawing.Size(191, 23);
      this.ellNeuesBankkonto.TabIndex = 0;
      this.ellNeuesBankkonto.TextContent = "Neues Bankkonto anlegen";
      this.ellNeuesBankkonto.TextContentActivatedFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F, System.Drawing.FontStyle.Bold);
      this.ellNeuesBankkonto.TextContentActivatedHoverFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F, System.Drawing.FontStyle.Bold);
      this.ellNeuesBankkonto.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ellNeuesBankkonto.LinkClicked += new System.EventHandler(this.ellNeuesBankkonto_LinkClicked);
      // 
      // ellBankkontoImportieren
      // 
      this.ellBankkontoImportieren.AccessibleName = "Bankkonto aus Stammdaten lesen";
      this.ellBankkontoImportieren.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
      this.ellBankkontoImportieren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.extendedTableLayoutPanel1.SetColumnSpan(this.ellBankkontoImportieren, 6);
      this.ellBankkontoImportieren.Enabled = false;
      this.ellBankkontoImportieren.HintContent = null;
      this.ellBankkontoImportieren.ImageContent = ((System.Drawing.Image)(resources.GetObject("ellBankkontoImportieren.ImageContent")));
      this.ellBankkontoImportieren.Location = new System.Drawing.Point(0, 203);
      this.ellBankkontoImportieren.Margin = new System.Windows.Forms.Padding(0);
      this.ellBankkontoImportieren.Name = "ellBankkontoImportieren";
      this.ellBankkontoImportieren.Size = new System.Drawing.Size(347, 23);
      this.ellBankkontoImportieren.TabIndex = 2;
      this.ellBankkontoImportieren.TextContent = "Bankkonto aus Zentralen Stammdaten importieren";
      this.ellBankkontoImportieren.TextContentActivatedFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F, System.Drawing.FontStyle.Bold);
      this.ellBankkontoImportieren.TextContentActivatedHoverFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F, System.Drawing.FontStyle.Bold);
      this.ellBankkontoImportieren.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ellBankkontoImportieren.LinkClicked += new System.EventHandler(this.ellBankkontoImportieren_LinkClicked);
      // 
      // dwBankverbindung
      // 
      this.extendedTableLayoutPanel1.SetColumnSpan(this.dwBankverbindung, 7);
      this.dwBankverbindung.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dwBankverbindung.Location = new System.Drawing.Point(0, 236);
      this.dwBankverbindung.Margin = new System.Windows.Forms.Padding(0);
      this.dwBankverbindung.Name = "dwBankverbindung";
      this.extendedTableLayoutPanel1.SetRowSpan(this.dwBankverbindung, 5);
      this.dwBankverbindung.Size = new System.Drawing.Size(800, 316);
      this.dwBankverbindung.TabIndex = 3;
      this.dwBankverbindung.TabStop = false;
      this.dwBankverbindung.Text = "deckWorkspace1";
      this.dwBankverbindung.WorkItem = null;
      this.dwBankverbindung.WorkspaceManager = null;
      // 
      // markerProvider1
      // 
      this.markerProvider1.LegacyFieldColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
      this.markerProvider1.NoteFieldColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
      // 
      // bindingSourceEinstellungenBankkonten
      // 
      this.bindingSourceEinstellungenBankkonten.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.EinstellungenController);
      // 
      // EinstellungenBankkontenView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.extendedTableLayoutPanel1);
      this.Name = "Torderel.Ixrenex.VVpro.EinstellungenBankkontenView";
      this.Size = new System.Drawing.Size(800, 600);
      this.Enter += new System.EventHandler(this.EinstellungenBankkontenView_Enter);
      this.Leave += new System.EventHandler(this.EinstellungenBankkontenView_Leave);
      this.extendedTableLayoutPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.markerProvider1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEinstellungenBankkonten)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
