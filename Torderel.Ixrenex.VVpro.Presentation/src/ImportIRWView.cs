using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework.ActionModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.CommandBars;
using Torderel.Framework.PresentationModel.Help;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.Windows.Controls;

namespace Torderel.Ixrenex.VVpro.Presentation
{
  /// <summary>
  /// Eine Smartpart-View
  /// </summary>
  [SmartPart("Torderel.Ixrenex.VVpro.ImportIRWView")]
  [ActionContext("View")]
  public class ImportIRWView : UserControl, ISmartPartInfoProvider
  {
    /// <summary>
    ///  Instanz des IRW-Controller
    /// </summary>
    private ImportIRWController controller;

    /// <summary>
    /// Service zum Speichern von Einstellungen
    /// </summary>
    private ISettingsManager settingsManager = null;

    #region action commands

    /// <summary>
    /// Konstruktor
    /// </summary>
    public ImportIRWView()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Zeigt an, dass das Smartpart die Zuständigkeit für bestimmte Aktionen erhalten hat
    /// </summary>
    [EventPublication("topic://IActionManager/ActivateActionContext")]
    public event EventHandler<ActionContextEventArgs> ActivateActionContext;

    /// <summary>
    /// Zeigt an, dass das Smartpart bestimmte Aktionen nicht mehr bearbeiten kann
    /// </summary>
    [EventPublication("topic://IActionManager/DeactivateActionContext")]
    public event EventHandler<ActionContextEventArgs> DeactivateActionContext;

    /// <summary>
    /// Prüft die allgemeine Ausführbarkeit für das Contextmenü in der IRW-Grid-Ansicht, nimmt immer die allgemeine Ausführbarkeit an. Abfragen zum Grid-Einstellungen-Befehl gehen hier nicht.
    /// </summary>
    /// <param name="status"></param>
    [ActionStatus("Torderel.EUVV.GridEinstellungenBelege.Open")]
    public void OnOpenGridEinstellungenBelegeState(CommandStatusQueryResult status)
    {
      status.Executable = true;
    }

    /// <summary>
    /// Öffnet den Dialog für die Einstellungen der Belege-Grid-Ansicht.
    /// </summary>
    [ActionTarget("Torderel.EUVV.GridEinstellungenBelege.Open")]
    public void OnOpenGridEinstellungenBelege()
    {
      try
      {
        gridImportIRW.ShowGridSettingsDialog();
      }
      catch (Exception ex)
      {
        EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
        // The exception is traced and shown, then thrown again so the action framework still sees
        // the failure.
        throw;
      }
    }

    private void InitGridBelegeContextMenu()
    {
      IContextMenuBuilder contextMenuBuilder = Controller.WorkItem.Services.Get<IContextMenuBuilder>();
      contextMenuBuilder.AttachToGrid(gridImportIRW, Controller.WorkItem);
      contextMenuBuilder.AddDefaultGridMenuEntries();
    }

    /// <summary>
    /// Prüft die allgemeine Ausführbarkeit für das Contextmenü in der IRW-Lieferantengrid-Ansicht, nimmt immer die allgemeine Ausführbarkeit an. Abfragen zum Grid-Einstellungen-Befehl gehen hier nicht.
    /// </summary>
    /// <param name="status"></param>
    [ActionStatus("Torderel.EUVV.GridEinstellungenLieferanten.Open")]
    public void OnOpenGridEinstellungenLieferantenState(CommandStatusQueryResult status)
    {
      status.Executable = true;
    }

    /// <summary>
    /// Öffnet den Dialog für die Einstellungen der Lieferanten-Grid-Ansicht.
    /// </summary>
    [ActionTarget("Torderel.EUVV.GridEinstellungenLieferanten.Open")]
    public void OnOpenGridEinstellungenLieferanten()
    {
      try
      {
        gridLieferanten.ShowGridSettingsDialog();
      }
      catch (Exception ex)
      {
        EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
        throw;
      }
    }

    private void InitGridLieferantenContextMenu()
    {
      this.gridLieferanten.OwnerWorkItem = this.Controller.WorkItem;
      ICommandBarHost gridHost = this.gridLieferanten.CommandBarHost;
      string nameId = "vvLieferantenContextMenu";
      // The supplier grid gets its own popup, which holds only the list-settings entry. The
      // receipts grid uses the default context-menu builder instead.
      ICommandBarControlTemplate rechnungenContextMenu = gridHost.AddNewControlTemplate(nameId, nameId, CommandBarControlTemplateStyle.CommandBarPopUp);
      ICommandBarControlTemplate gridSettingsMenuItem = gridHost.AddNewControlTemplate("Torderel.EUVV.GridEinstellungenLieferanten.Open", "Torderel.EUVV.GridEinstellungenLieferanten.Open", CommandBarControlTemplateStyle.CommandBarButton);
      gridSettingsMenuItem.Text = "Einstellungen Liste...";
      rechnungenContextMenu.AddControlTemplate(gridSettingsMenuItem);
      this.gridLieferanten.BodyContextMenuKey = nameId;
    }
    #endregion

    #region public properties

    /// <summary>
    /// Instanz vom IRW-Controller
    /// </summary>
    [Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
    public ImportIRWController Controller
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

    #region Windows Forms

    /// <summary>
    /// Event-Handler zum Laden der Ansicht
    /// </summary>
    /// <param name="e"></param>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Settings are loaded here, not in the constructor, because Controller and its WorkItem are
      // set only after construction. ReadGridSettings and WriteGridSettings need this service.
      settingsManager = Controller.WorkItem.Services.Get<ISettingsManager>();

      this.gridLieferanten.OwnerWorkItem = this.controller.WorkItem;
      this.gridLieferanten.Key = "GridImportIRW_Lieferanten";
      this.gridLieferanten.DefaultSettingsContextKey = "Torderel";
      // Überschrift der Spaltenüberschriftszeile wird von DB verwendet
      gridLieferanten.ResetColumnCaption = false;

      this.gridImportIRW.OwnerWorkItem = this.controller.WorkItem;
      this.gridImportIRW.Key = "GridImportIRW_Belege";
      this.gridImportIRW.DefaultSettingsContextKey = "Torderel";
      // Überschrift der Spaltenüberschriftszeile wird von DB verwendet
      gridImportIRW.ResetColumnCaption = false;

      // Controller als Datenquelle setzen
      bindingSourceImportIRW.DataSource = controller;

      // Grid keys and the default settings context must be set before ReadGridSettings, since
      // settings are stored under each grid's Key.
      gridImportIRW.DataSource = controller.dsBelegeDisplayItemsList;
      gridLieferanten.DataSource = controller.dsLieferantenAnzeige;
      ReadGridSettings();

      // Die Wirtschaftsjahre werden mit Spaltenüberschrift angezeigt
      this.extendedGridComboBox1.ColumnHeadersVisible = true;

      // Combo Wirtschaftsjahre füllen
      this.extendedGridComboBox1.DataSource = controller.dsWirtschaftsjahre;
      this.extendedGridComboBox1.SetDisplayMembers(new string[] { "Wirtschaftsjahr" }, " ");

      // Combo füllen
      this.gridcomboKontoblatt.ColumnHeadersVisible = false;
      this.gridcomboKontoblatt.DataSource = controller.dsKontoblatt;
      this.gridcomboKontoblatt.SetDisplayMembers(new string[] { "KontoNr", "Beschriftung" }, " | ");

      // Breitenmodus Column 0 auf manuell setzen, damit manuelle Änderungen beibehalten werden
      ExtendedGrid grid = this.gridcomboKontoblatt.DropDownControl;
      // The first column is auto-sized once in column mode, so that a width the user changes by
      // hand is kept afterwards.
      grid.PerformAutoSizeType = PerformAutoSizeType.Column;
      grid.PerformAutoSize(0);

      // Blende die Spalte Wj aus
      this.extendedGridComboBox1.DropDownControl.GetColumn(0, "Wj").Visible = false;

      //Breitenmodus Column 0 auf manuell setzen, damit manuelle Änderungen beibehalten werden
      grid = extendedGridComboBox1.DropDownControl;
      grid.PerformAutoSizeType = PerformAutoSizeType.Column;
      grid.PerformAutoSize(0);

      // Combo füllen
      this.gridcomboErstattungsstaat.ValueMember = "Kürzel";
      this.gridcomboErstattungsstaat.DisplayMember = "Land";
      this.gridcomboErstattungsstaat.ColumnHeadersVisible = false;
      this.gridcomboErstattungsstaat.DataSource = controller.dsRefundCountrys;

      // Blende die Spalte Kürzel aus
      this.gridcomboErstattungsstaat.DropDownControl.GetColumn(0, "Kürzel").Visible = false;

      // Combo füllen
      this.gridcomboWaehrung.ValueMember = "Kürzel";
      this.gridcomboWaehrung.DisplayMember = "Kürzel";
      this.gridcomboWaehrung.ColumnHeadersVisible = true;
      this.gridcomboWaehrung.DataSource = controller.dsCurrency;

      // Nach Währung und Kürzel suchen
      string[] searchColumns = new string [] {"Kürzel","Währung"};
      this.gridcomboWaehrung.SetSearchColumns(searchColumns);

      GridColumn belegeUmsatzColumn=gridImportIRW.GetColumn(0, "Umsatz");
      belegeUmsatzColumn.SortComparer = new SortComparerBetragMitWaehrung();

      GridColumn idColumn = gridImportIRW.GetColumn(0, "Id");
      idColumn.Visible = false;
      gridImportIRW.GetColumn(0, "Status").Visible = false;
      gridImportIRW.GetColumn(0, "Anmerkung zum Status").Visible = false;

      InitGridBelegeContextMenu();
      InitGridLieferantenContextMenu();

      this.gridImportIRW.ShowCheckBoxColumn = true;
    }

    /// <summary>
    /// Event-Handler zur Veränderung des Eingabefokus
    /// </summary>
    /// <param name="e"></param>
    protected override void OnEnter(EventArgs e)
    {
      base.OnEnter(e);
      // The action context is activated while the view has focus, so the copy and grid-settings
      // actions are routed here. It is deactivated again on leave.
      if (ActivateActionContext != null)
        ActivateActionContext(this, new ActionContextEventArgs(this));
    }

    /// <summary>
    /// Event-Handler zur Veränderung des Eingabefokus
    /// </summary>
    /// <param name="e"></param>
    protected override void OnLeave(EventArgs e)
    {
      base.OnLeave(e);
      if (DeactivateActionContext != null)
        DeactivateActionContext(this, new ActionContextEventArgs(this));
    }

    /// <summary>
    /// Holt die allgemeine Kurzinformation-Datenstruktur.
    /// </summary>
    /// <param name="smartPartInfoType">The smart part info type.</param>
    /// <returns>The smart part info.</returns>
    /// <remarks>
    /// Diese wird in einen Dialog integriert und macht die Funktionalität der Smartpart dem Dialog bekannt.
    /// </remarks>
    public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
    {
      return infoProvider.GetSmartPartInfo(smartPartInfoType);
    }

    #endregion

    /// <summary>
    /// Tritt auf, wenn die Datenbindung geändert wurde
    /// </summary>
    public event EventHandler RefreshSmartPartInfo;

    private void FireRefreshSmartPartInfo()
    {
      if (RefreshSmartPartInfo != null) RefreshSmartPartInfo(this, EventArgs.Empty);
    }

    private void extendedTextBox1_Load(object sender, EventArgs e)
    {

    }

    #region Events

    /// <summary>
    /// Tritt auf wenn der Button Auslesen geklickt wurde und die Belege des ausgewählten Kontos ausgelesen werden sollen
    /// </summary>
    public void FireAuslesenIRWEvent()
    {
      // Nothing is read unless an account, a fiscal year and its data path are all chosen. The
      // caller still goes on to rebind the grids either way.
      if (this.gridcomboKontoblatt.SelectedValue != null)
      {
        string wj = "";
        string dataPath = "";
        // The picker values go through a string and back into a DateTime, and are then passed on
        // as short-date strings. This means the format used is that of the current culture.
        string von = this.dtVon.Value.ToString();
        string bis = this.dtBis.Value.ToString();

        // convert to date-variables
        DateTime vonDateTime = System.Convert.ToDateTime(von);
        DateTime bisDateTime = System.Convert.ToDateTime(bis);

        //change to standard date-format
        von = vonDateTime.ToShortDateString();
        bis = bisDateTime.ToShortDateString();

        GetContextDataFromUserSelection(out dataPath, out wj);

        if (!string.IsNullOrEmpty(dataPath) && !string.IsNullOrEmpty(wj))
        {
          Controller.AuslesenIRW(this.gridcomboKontoblatt.SelectedValue.ToString(), von, bis, wj, dataPath);
        }
      }
    }

    private void btnAuslesen_Click(object sender, EventArgs e)
    {
      // Button nur clickbar wenn KontoNr gültig
      if (this.gridcomboKontoblatt.SelectedItem != null)
      {
        FireAuslesenIRWEvent();

        // An empty account list is passed here, so after a fresh read the supplier grid starts
        // with no account filter.
        List<string> kontonummern = new List<string>();
        this.controller.ShowLieferanten(kontonummern);

        // The current grid layout is saved before rebinding and read back after, so that column
        // widths and order survive the new data sources. The same write, rebind and read order is
        // used wherever the sources are reassigned.
        WriteGridSettings();
        gridImportIRW.DataSource = controller.dsBelegeDisplayItemsList;
        gridLieferanten.DataSource = controller.dsLieferantenAnzeige;
        ReadGridSettings();

        // Button importieren deaktivieren, bis Belege markiert sind
        btnImportieren.Enabled = false;

        ShowStatusColumnIfError(controller.dsBelegeDisplayItemsList);

        // The sort comparer is set again after rebinding because the Umsatz column is looked up
        // anew from the new data source.
        GridColumn belegeUmsatzColumn = gridImportIRW.GetColumn(0, "Umsatz");
        belegeUmsatzColumn.SortComparer = new SortComparerBetragMitWaehrung();
      }
    }

    /// <summary>
    /// The Status and Anmerkung columns are shown only if at least one row in the first table has a
    /// non-empty Anmerkung zum Status. They are hidden again when no row has one.
    /// </summary>
    private void ShowStatusColumnIfError(DataSet controllerDsBelegeDisplayItemsList)
    {
      bool isSomeErrorAvailable = false;

      foreach (DataRow row in controllerDsBelegeDisplayItemsList.Tables[0].Rows)
      {
        string errorText = row["Anmerkung zum Status"] as string;

        if (!string.IsNullOrEmpty(errorText))
        {
          isSomeErrorAvailable = true;
          break;
        }
      }

      gridImportIRW.GetColumn(0, "Status").Visible = isSomeErrorAvailable;
      gridImportIRW.GetColumn(0, "Anmerkung zum Status").Visible = isSomeErrorAvailable;
    }

    private void btnImportieren_Click(object sender, EventArgs e)
    {
      // Ids der markierten Belege sammeln und an den Controller übergeben
      List<string> selectedBelege = new List<string>();

      foreach (GridRow gridRow in gridImportIRW.CheckedData.Rows)
      {
        // The Id of each ticked row is taken from the hidden Id column. A null cell would throw
        // here.
        object rowObject = gridRow.GetCellValue(gridImportIRW.GetColumn(0, "Id"));
        string currentRowId = rowObject.ToString();

        selectedBelege.Add(currentRowId);
      }

      // Selecting the Umsatzsteuer option means all imported amounts count as tax amounts. The
      // default, Bemessungsgrundlage, means net amounts.
      bool umsatzsteuerAlleBelege = rbUmsatzssteuer.Checked;
      bool digiBelege = false;
      bool einkaeufer = false;
      bool fremdspr = false;
      bool leistungsbeschreibungen = false;
      string refundableCountry = "";
      string languageCode = "";
      string waehrung = "";
      // This throws if no account is selected. Import is reachable only after a read, which needs
      // a selected account.
      string kontoqualifizIRW = gridcomboKontoblatt.SelectedValue.ToString();

      // Lieferanten in der DB anlegen
      if (this.cbLieferanten.Checked)
        einkaeufer = true;
      // Digitale Belegeliste füttern
      if (this.cbDigiBelege.Checked)
        digiBelege = true;
      // Importoptionen abgehakt
      if (this.cbImportOptionen.Checked)
      {
        fremdspr = true;
        if (this.gridcomboErstattungsstaat.SelectedValue != null)
          refundableCountry = this.gridcomboErstattungsstaat.SelectedValue.ToString();
        if (this.gridcomboWaehrung.SelectedValue != null)
          waehrung = this.gridcomboWaehrung.SelectedValue.ToString();
      }

      // The controller is not called when nothing is ticked.
      if (selectedBelege.Count > 0)
      {
        controller.SelectedIRWBelege(selectedBelege, digiBelege, einkaeufer, fremdspr,
          waehrung, leistungsbeschreibungen, refundableCountry, languageCode, kontoqualifizIRW, umsatzsteuerAlleBelege);
      }


    }

    private void bindingSourceImportIRW_CurrentItemChanged(object sender, EventArgs e)
    {
      // A change of the bound controller item rebinds both grids in the same save, rebind and read
      // order, and resets the account dropdown's column-0 autosize.
      WriteGridSettings();
      gridImportIRW.DataSource = this.controller.dsBelegeDisplayItemsList;
      gridLieferanten.DataSource = this.controller.dsLieferantenAnzeige;
      ReadGridSettings();

      // Breitenmodus Column 0 auf manuell setzen, damit manuelle Änderungen beibehalten werden
      ExtendedGrid grid = gridcomboKontoblatt.DropDownControl;
      grid.PerformAutoSizeType = PerformAutoSizeType.Column;
      grid.PerformAutoSize(0);
    }

    private void gridImportIRW_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
    }

    private void gridLieferanten_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Lieferantengrid nicht markieren
      this.gridLieferanten.ClearSelection();
    }

    private void ellLeistungsbeschreibungen_LinkClicked(object sender, EventArgs e)
    {
      // Clicking the link only sets this state flag for the controller, then saves and reloads the
      // grid settings.
      controller.State["Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.RunLeistungsbeschreibung"] = true;
      WriteGridSettings();
      ReadGridSettings();
    }

    private void cbImportOptionen_CheckedChanged(object sender, EventArgs e)
    {
      if (this.cbImportOptionen.Checked)
      {
        this.gridcomboErstattungsstaat.Enabled = true;
        this.gridcomboWaehrung.Enabled = true;
      }
      else
      {
        this.gridcomboErstattungsstaat.Enabled = false;
        this.gridcomboWaehrung.Enabled = false;
      }
    }

    private void extendedGridComboBox1_SelectedItemChanged(object sender, EventArgs e)
    {
      // The old fiscal year's bounds are reset to the widest range first, so that setting the new
      // MinDate and MaxDate further down cannot fail. That failure happens when a new minimum lies
      // above the old maximum, or the reverse, and when Value falls outside the range.
      this.dtVon.MinDate = new DateTime(1753, 1, 1);
      this.dtVon.MaxDate = new DateTime(9998, 12, 31);
      this.dtBis.MinDate = new DateTime(1753, 1, 1);
      this.dtBis.MaxDate = new DateTime(9998, 12, 31);
      this.dtVon.Value = DateTime.Today;
      this.dtBis.Value = DateTime.Today;

      string dataPath;
      string wj;
      GetContextDataFromUserSelection(out dataPath, out wj);

      // With no fiscal year chosen, the pickers stay at today's date, and the account combo and
      // Auslesen keep whatever enabled state they had.
      if (string.IsNullOrEmpty(dataPath) || string.IsNullOrEmpty(wj))
        return;

      this.controller.GetKontoblatt(wj, dataPath);

      this.gridcomboKontoblatt.DataSource = controller.dsKontoblatt;
      // Breitenmodus Column 0 auf manuell setzen, damit manuelle Änderungen beibehalten werden
      ExtendedGrid grid = this.gridcomboKontoblatt.DropDownControl;
      grid.PerformAutoSizeType = PerformAutoSizeType.Column;
      grid.PerformAutoSize(0);

      this.gridcomboKontoblatt.Enabled = true;
      this.btnAuslesen.Enabled = true;

      //von und bis-Felder setzen
      string tmpwj = this.extendedGridComboBox1.SelectedValue.ToString();
      // Laufzeit
      this.dtVon.MinDate = System.Convert.ToDateTime(tmpwj.Substring(6, 2) + "." + tmpwj.Substring(4, 2) + "." + tmpwj.Substring(0, 4));
      // The year runs from its first day to the day before the same date one year later. For
      // example, a start of 01.07.2020 gives a last day of 30.06.2021.
      this.dtVon.MaxDate = dtVon.MinDate.Date.AddYears(1);
      this.dtVon.MaxDate = dtVon.MaxDate.Date.AddDays(-1);
      this.dtBis.MinDate = System.Convert.ToDateTime(tmpwj.Substring(6, 2) + "." + tmpwj.Substring(4, 2) + "." + tmpwj.Substring(0, 4));
      // This bound is taken from dtVon.MinDate rather than dtBis.MinDate. Both are set from the
      // same string just above, so they are equal.
      this.dtBis.MaxDate = dtVon.MinDate.Date.AddYears(1);
      this.dtBis.MaxDate = dtBis.MaxDate.Date.AddDays(-1);
      // Vorbelegung
      this.dtVon.Value = this.dtVon.MinDate;
      this.dtBis.Value = this.dtBis.MaxDate;

      this.dtVon.Enabled = true;
      this.dtBis.Enabled = true;
    }

    private void GetContextDataFromUserSelection(out string dataPath, out string wj)
    {
      wj = string.Empty;
      dataPath = string.Empty;

      if (extendedGridComboBox1.SelectedValue != null)
      {
        wj = extendedGridComboBox1.SelectedValue.ToString();
        // The data path comes from the third cell of the selected fiscal-year row, so it depends
        // on that column order in dsWirtschaftsjahre.
        dataPath = extendedGridComboBox1.SelectedRow.GridCells[2].Text;
      }
    }

    /// <summary>
    /// The two pickers keep Von no later than Bis. Moving one past the other pulls the other along.
    /// Each assignment can raise the other handler, but by then the condition no longer holds, so
    /// the handlers do not keep calling each other.
    /// </summary>
    private void dtVon_ValueChanged(object sender, EventArgs e)
    {
      if (System.Convert.ToDateTime(this.dtVon.Value) > System.Convert.ToDateTime(this.dtBis.Value))
        this.dtBis.Value = this.dtVon.Value;
    }

    private void dtBis_ValueChanged(object sender, EventArgs e)
    {
      if (System.Convert.ToDateTime(this.dtBis.Value) < System.Convert.ToDateTime(this.dtVon.Value))
        this.dtVon.Value = this.dtBis.Value;
    }

    private void btnAbbrechen_Click(object sender, EventArgs e)
    {
    }

    #endregion

    private void ImportIRWView_Leave(object sender, EventArgs e)
    {
      // Grid layouts are saved whenever focus leaves the view.
      WriteGridSettings();
    }

    /// <summary>
    /// These Enter handlers move focus on past an empty or disabled control, in tab order: receipts
    /// grid, supplier grid, supplier checkbox, and then the Import and Close buttons.
    /// </summary>
    private void gridImportIRW_Enter(object sender, EventArgs e)
    {
      // kein Fokus wenn Grid leer: dann zum Lieferanten-Grid springen
      if (gridImportIRW.VisibleRowCount == 0)
        this.gridLieferanten.Focus();
    }

    private void gridLieferanten_Enter(object sender, EventArgs e)
    {
      // kein Fokus wenn Grid leer: dann zur Checkbox Lieferanten springen
      if (gridLieferanten.VisibleRowCount == 0)
        this.cbLieferanten.Focus();
    }

    /// <summary>
    /// This checks gridLieferanten, not a grid of its own.
    /// </summary>
    private void gridLeistungsbeschreibungen_Enter(object sender, EventArgs e)
    {

      // kein Fokus wenn Grid leer: dann zum Importieren-Button springen
      if (gridLieferanten.VisibleRowCount == 0)
        this.btnImportieren.Focus();
    }

    private void btnImportieren_Enter(object sender, EventArgs e)
    {
      // Importieren disabled: Fokus auf den Schließen-Button setzen
      if (!btnImportieren.Enabled)
        this.btnAbbrechen.Focus();
    }

    private void gridLieferanten_CheckBoxColumnCellsUpdated(object sender, EventArgs e)
    {
    }

    private void gridImportIRW_CheckBoxColumnCellsUpdated(object sender, EventArgs e)
    {
      List<string> kontonummern = new List<string>();

      // erste Kontonummer ist das entsprechende Kontoblatt: nur wenn kein LNOP laden
      if (Convert.ToInt32(gridcomboKontoblatt.SelectedValue) >= 70000)
        kontonummern.Add(this.gridcomboKontoblatt.SelectedValue.ToString());

      // in diesem Ereignis sollen die Gegenkonten der ausgewählten Belege geladen werden
      foreach (GridRow gridRow in gridImportIRW.CheckedData.Rows)
      {
        object rowObject = gridRow.GetCellValue(gridImportIRW.GetColumn(0, "Gegenkonto"));
        string currentGegenkonto = rowObject.ToString();

        // irgendwelche doppelten Gegenkonten überprüfen
        bool addItem = true;
        // This is a linear duplicate check. Each contra account is passed on only once, and the
        // account number added above also counts as already present.
        foreach (string kontonummer in kontonummern)
        {
          if (kontonummer == currentGegenkonto)
            addItem = false;
        }

        //wenn nicht im Array, dann dazuschreiben
        if (addItem)
          kontonummern.Add(currentGegenkonto);
      }

      //ausgelesene Gegenkonten an das Lieferantengrid übergeben und dort Daten anzeigen
      this.controller.ShowLieferanten(kontonummern);
      // An empty list leads to clearing the supplier data instead of rebinding it with the saved
      // settings. Both branches still call ShowLieferanten first.
      if (kontonummern.Count > 0)
      {
        WriteGridSettings();
        gridLieferanten.DataSource = controller.dsLieferantenAnzeige;
        ReadGridSettings();
      }
      else
      {
        this.controller.dsLieferantenAnzeige.Clear();
        gridLieferanten.DataSource = controller.dsLieferantenAnzeige;
      }
      // Enable Importieren
      if(this.gridImportIRW.CheckedData.Rows.Count > 0)
        this.btnImportieren.Enabled = true;
      else
        this.btnImportieren.Enabled = false;
    }

    private void cbLieferanten_CheckedChanged(object sender, EventArgs e)
    {
      // The supplier grid is enabled only while supplier data is set to be imported.
      if (this.cbLieferanten.Checked)
        this.gridLieferanten.Enabled = true;

      if (!this.cbLieferanten.Checked)
        this.gridLieferanten.Enabled = false;
    }

    private void ReadGridSettings()
    {
      GridSettings settings = settingsManager.ReadSettings<GridSettings>(gridImportIRW.Key);
      gridImportIRW.LoadSettings(gridImportIRW, settings);   

      GridSettings gridSettingsLieferanten = settingsManager.ReadSettings<GridSettings>(gridLieferanten.Key);
      gridLieferanten.LoadSettings(gridLieferanten, gridSettingsLieferanten);
    }


    private void WriteGridSettings()
    {
      PresentationHelperFunctions.SaveGridSettings(gridImportIRW, settingsManager);
      PresentationHelperFunctions.SaveGridSettings(gridLieferanten, settingsManager);
    }

    private void gridImportIRW_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
    {
      //  Ankreuzen per Leertaste
      SendKeys.Send(" ");
    }

   #region copy

    /// <summary>
    /// Prüft die allgemeine Ausführbarkeit für das Contextmenü in der Belege Grid-Ansicht, nimmt immer die allgemeine Ausführbarkeit an. Abfragen zum Kopieren-Befehl gehen hier nicht.
    /// </summary>
    /// <param name="status"></param>
    [ActionStatus("Torderel.Ixrenex.VVpro.CopyAll")]
    public void OnStateCopyAll(CommandStatusQueryResult status)
    {
      status.Executable = true;
    }

    /// <summary>
    /// Prüft die allgemeine Ausführbarkeit für das Contextmenü in der Belege Grid-Ansicht, nimmt immer die allgemeine Ausführbarkeit an. Abfragen zum Kopieren-Befehl gehen hier nicht.
    /// </summary>
    /// <param name="status"></param>
    [ActionStatus("VVpro.CopySelection")]
    public void OnStateCopySelection(CommandStatusQueryResult status)
    {
      status.Executable = true;
    }

    /// <summary>
    /// fügt alle Einträge des Grid-Belege ins Clipboard ein
    /// </summary>
    [ActionTarget("Torderel.Ixrenex.VVpro.CopyAll")]
    public void OnTargetCopyAll()
    {
      try
      {
        IExtendedGridCommonFunctions extendedGridCommonFunctions = this.Controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
        extendedGridCommonFunctions.CopyAllEntriesToClipboard(this.gridImportIRW);
      }
      catch (Exception ex)
      {
        EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
        throw;
      }
    }

    /// <summary>
    /// fügt die selektierte Zeile des Grid-Belege ins Clipboard ein
    /// </summary>
    [ActionTarget("VVpro.CopySelection")]
    public void OnTargetCopySelection()
    {
      try
      {
        IExtendedGridCommonFunctions extendedGridCommonFunctions = this.Controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
        extendedGridCommonFunctions.CopySelectedEntriesToClipboard(this.gridImportIRW);
      }
      catch (Exception ex)
      {
        EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
        throw;
      }
    }

    #endregion copy
    /// <summary>
    /// Tooltips are filled when the mouse hovers, only for the Digitaler Beleg and Status data
    /// cells. The text is looked up by the row's Id.
    /// </summary>
    private void gridImportIRW_MouseMove(object sender, EventArgs e)
    {
      Point currentPoint = new Point(Control.MousePosition.X, Control.MousePosition.Y);

      Torderel.Framework.Windows.Controls.GridCell currentGridCell = gridImportIRW.GetCellFromPoint(currentPoint);

      if (currentGridCell != null && currentGridCell.IsDataCell
        && currentGridCell.ColumnKey == "Digitaler Beleg")
      {
        currentGridCell.ToolTipText = this.controller.GetErrorTextForDigiBelegFromId(GetRowId(currentPoint));
      }

      if (currentGridCell != null && currentGridCell.IsDataCell
        && currentGridCell.ColumnKey == "Status")
      {
        currentGridCell.ToolTipText = this.controller.GetAnmerkungZumStatus(GetRowId(currentPoint));
      }
    }

    /// <summary>
    /// This returns the Id cell text of the row under the point. It assumes a row is found there,
    /// because the caller already found a data cell at the same point.
    /// </summary>
    private string GetRowId(Point currentPoint)
    {
      GridRow gridRow = gridImportIRW.GetRowFromPoint(currentPoint);
      GridColumn idGridColumn = gridImportIRW.GetColumn(0, "Id");

      string tmpvalue = gridRow.GetCellText(idGridColumn) as string;

      return tmpvalue;
    }

    #region Component Designer generated code

    private System.Windows.Forms.BindingSource bindingSourceImportIRW;
    private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
    private Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
    private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel1;
    private Torderel.Framework.Windows.Controls.ExtendedGroupBox extendedGroupBox1;
    private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel3;
    private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel2;
    private Torderel.Framework.Windows.Controls.ExtendedGroupBox extendedGroupBox2;
    private Torderel.Framework.Windows.Controls.ExtendedGrid gridImportIRW;
    private System.Windows.Forms.Button btnImportieren;
    private System.Windows.Forms.Button btnAbbrechen;
    private System.Windows.Forms.Button btnAuslesen;
    private Torderel.Framework.Windows.Controls.ExtendedGridComboBox gridcomboKontoblatt;
    private Torderel.Framework.Windows.Controls.ExtendedDateTimePicker dtVon;
    private Torderel.Framework.Windows.Controls.ExtendedDateTimePicker dtBis;
    private Torderel.Framework.Windows.Controls.ExtendedGroupBox extendedGroupBox3;
    private Torderel.Framework.Windows.Controls.ExtendedGrid gridLieferanten;
    private Torderel.Framework.Windows.Controls.ExtendedGroupBox extendedGroupBox4;
    private Torderel.Framework.Windows.Controls.ExtendedCheckBox cbLieferanten;
    private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel4;
    private Torderel.Framework.Windows.Controls.ExtendedGridComboBox gridcomboErstattungsstaat;
    private Torderel.Framework.Windows.Controls.ExtendedGridComboBox gridcomboWaehrung;
    private Torderel.Framework.Windows.Controls.ExtendedCheckBox cbImportOptionen;
    private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel7;
    private Torderel.Framework.Windows.Controls.ExtendedGridComboBox extendedGridComboBox1;
    private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel8;
    private Torderel.Framework.Windows.Controls.HelpButton helpButton1;
    private Torderel.Framework.Windows.Controls.ExtendedCheckBox cbDigiBelege;
    private System.Windows.Forms.RadioButton rbBemessungsgrundlage;
    private System.Windows.Forms.RadioButton rbUmsatzssteuer;
    private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel5;
    private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;

    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportIRWView));
      this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
      this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
      this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
      this.extendedLabel8 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
      this.extendedLabel7 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
      this.extendedLabel4 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
      this.extendedGroupBox4 = new Torderel.Framework.Windows.Controls.ExtendedGroupBox();
      this.extendedGroupBox3 = new Torderel.Framework.Windows.Controls.ExtendedGroupBox();
      this.extendedGroupBox2 = new Torderel.Framework.Windows.Controls.ExtendedGroupBox();
      this.extendedLabel3 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
      this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
      this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
      this.extendedGroupBox1 = new Torderel.Framework.Windows.Controls.ExtendedGroupBox();
      this.gridImportIRW = new Torderel.Framework.Windows.Controls.ExtendedGrid();
      this.bindingSourceImportIRW = new System.Windows.Forms.BindingSource(this.components);
      this.btnAbbrechen = new System.Windows.Forms.Button();
      this.gridcomboKontoblatt = new Torderel.Framework.Windows.Controls.ExtendedGridComboBox();
      this.dtBis = new Torderel.Framework.Windows.Controls.ExtendedDateTimePicker();
      this.gridLieferanten = new Torderel.Framework.Windows.Controls.ExtendedGrid();
      this.extendedLabel5 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
      this.gridcomboWaehrung = new Torderel.Framework.Windows.Controls.ExtendedGridComboBox();
      this.dtVon = new Torderel.Framework.Windows.Controls.ExtendedDateTimePicker();
      this.cbImportOptionen = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
      this.gridcomboErstattungsstaat = new Torderel.Framework.Windows.Controls.ExtendedGridComboBox();
      this.extendedGridComboBox1 = new Torderel.Framework.Windows.Controls.ExtendedGridComboBox();
      this.btnImportieren = new System.Windows.Forms.Button();
      this.btnAuslesen = new System.Windows.Forms.Button();
      this.cbLieferanten = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
      this.helpButton1 = new Torderel.Framework.Windows.Controls.HelpButton();
      this.cbDigiBelege = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
      this.rbBemessungsgrundlage = new System.Windows.Forms.RadioButton();
      this.rbUmsatzssteuer = new System.Windows.Forms.RadioButton();
      this.extendedTableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceImportIRW)).BeginInit();
      this.SuspendLayout();
      // 
      // windowSmartPartInfo1
      // 
      this.windowSmartPartInfo1.AcceptButton = null;
      this.windowSmartPartInfo1.CancelButton = null;
      this.windowSmartPartInfo1.Description = "";
      this.windowSmartPartInfo1.MaximizeBox = false;
      this.windowSmartPartInfo1.MinimizeBox = false;
      this.windowSmartPartInfo1.MinimumSize = new System.Drawing.Size(755, 685);
      this.windowSmartPartInfo1.Modal = true;
      this.windowSmartPartInfo1.ShowIcon = false;
      this.windowSmartPartInfo1.ShowInTaskbar = false;
      this.windowSmartPartInfo1.Title = "Import aus Rechnungswesen";
      this.infoProvider.Items.Add(this.windowSmartPartInfo1);
      // 
      // extendedTableLayoutPanel1
      // 
      this.extendedTableLayoutPanel1.ColumnCount = 20;
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel8, 1, 1);
      this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel7, 1, 5);
      this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel4, 1, 29);
      this.extendedTableLayoutPanel1.Controls.Add(this.extendedGroupBox4, 1, 25);
      this.extendedTableLayoutPanel1.Controls.Add(this.extendedGroupBox3, 1, 19);
      this.extendedTableLayoutPanel1.Controls.Add(this.extendedGroupBox2, 1, 13);
      this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel3, 14, 7);
      this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel2, 10, 7);
      this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 1, 7);
      this.extendedTableLayoutPanel1.Controls.Add(this.extendedGroupBox1, 1, 3);
      this.extendedTableLayoutPanel1.Controls.Add(this.gridImportIRW, 1, 15);
      this.extendedTableLayoutPanel1.Controls.Add(this.btnAbbrechen, 18, 31);
      this.extendedTableLayoutPanel1.Controls.Add(this.gridcomboKontoblatt, 3, 7);
      this.extendedTableLayoutPanel1.Controls.Add(this.dtBis, 16, 7);
      this.extendedTableLayoutPanel1.Controls.Add(this.gridLieferanten, 1, 23);
      this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel5, 6, 29);
      this.extendedTableLayoutPanel1.Controls.Add(this.gridcomboWaehrung, 8, 29);
      this.extendedTableLayoutPanel1.Controls.Add(this.dtVon, 12, 7);
      this.extendedTableLayoutPanel1.Controls.Add(this.cbImportOptionen, 1, 27);
      this.extendedTableLayoutPanel1.Controls.Add(this.gridcomboErstattungsstaat, 4, 29);
      this.extendedTableLayoutPanel1.Controls.Add(this.extendedGridComboBox1, 3, 5);
      this.extendedTableLayoutPanel1.Controls.Add(this.btnImportieren, 14, 31);
      this.extendedTableLayoutPanel1.Controls.Add(this.btnAuslesen, 18, 7);
      this.extendedTableLayoutPanel1.Controls.Add(this.cbLieferanten, 1, 21);
      this.extendedTableLayoutPanel1.Controls.Add(this.helpButton1, 1, 31);
      this.extendedTableLayoutPanel1.Controls.Add(this.cbDigiBelege, 1, 17);
      this.extendedTableLayoutPanel1.Controls.Add(this.rbBemessungsgrundlage, 3, 9);
      this.extendedTableLayoutPanel1.Controls.Add(this.rbUmsatzssteuer, 3, 11);
      this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
      this.extendedTableLayoutPanel1.RowCount = 33;
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66667F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
      this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(850, 700);
      this.extendedTableLayoutPanel1.TabIndex = 0;
      // 
      // extendedLabel8
      // 
      this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel8, 18);
      this.extendedLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
      this.extendedLabel8.Location = new System.Drawing.Point(22, 22);
      this.extendedLabel8.Margin = new System.Windows.Forms.Padding(0);
      this.extendedLabel8.Name = "extendedLabel8";
      this.extendedLabel8.Size = new System.Drawing.Size(806, 45);
      this.extendedLabel8.TabIndex = 29;
      this.extendedLabel8.Text = resources.GetString("extendedLabel8.Text");
      // 
      // extendedLabel7
      // 
      this.extendedLabel7.Location = new System.Drawing.Point(22, 107);
      this.extendedLabel7.Margin = new System.Windows.Forms.Padding(0);
      this.extendedLabel7.Name = "extendedLabel7";
      this.extendedLabel7.Size = new System.Drawing.Size(83, 20);
      this.extendedLabel7.TabIndex = 1;
      this.extendedLabel7.Text = "Wirtschaftsjahr:";
      this.extendedLabel7.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
      // 
      // extendedLabel4
      // 
      this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel4, 2);
      this.extendedLabel4.Location = new System.Drawing.Point(22, 624);
      this.extendedLabel4.Margin = new System.Windows.Forms.Padding(0);
      this.extendedLabel4.Name = "extendedLabel4";
      this.extendedLabel4.Size = new System.Drawing.Size(90, 27);
      this.extendedLabel4.TabIndex = 17;
      this.extendedLabel4.Text = "Erstattungsstaat:";
      this.extendedLabel4.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
      // 
      // extendedGroupBox4
      // 
      this.extendedGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedGroupBox4, 18);
      this.extendedGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.extendedGroupBox4.Location = new System.Drawing.Point(22, 573);
      this.extendedGroupBox4.Margin = new System.Windows.Forms.Padding(0);
      this.extendedGroupBox4.Name = "extendedGroupBox4";
      this.extendedGroupBox4.Size = new System.Drawing.Size(806, 14);
      this.extendedGroupBox4.TabIndex = 15;
      this.extendedGroupBox4.TabStop = false;
      this.extendedGroupBox4.Text = "Importoptionen (für alle ausgewählten Belege)";
      // 
      // extendedGroupBox3
      // 
      this.extendedGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedGroupBox3, 18);
      this.extendedGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.extendedGroupBox3.Location = new System.Drawing.Point(22, 431);
      this.extendedGroupBox3.Margin = new System.Windows.Forms.Padding(0);
      this.extendedGroupBox3.Name = "extendedGroupBox3";
      this.extendedGroupBox3.Size = new System.Drawing.Size(806, 14);
      this.extendedGroupBox3.TabIndex = 12;
      this.extendedGroupBox3.TabStop = false;
      this.extendedGroupBox3.Text = "Zugehörige Lieferanten";
      // 
      // extendedGroupBox2
      // 
      this.extendedGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedGroupBox2, 18);
      this.extendedGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.extendedGroupBox2.Location = new System.Drawing.Point(22, 220);
      this.extendedGroupBox2.Margin = new System.Windows.Forms.Padding(0);
      this.extendedGroupBox2.Name = "extendedGroupBox2";
      this.extendedGroupBox2.Size = new System.Drawing.Size(806, 14);
      this.extendedGroupBox2.TabIndex = 10;
      this.extendedGroupBox2.TabStop = false;
      this.extendedGroupBox2.Text = "Rechnungen und Einfuhrdokumente";
      // 
      // extendedLabel3
      // 
      this.extendedLabel3.Location = new System.Drawing.Point(608, 138);
      this.extendedLabel3.Margin = new System.Windows.Forms.Padding(0);
      this.extendedLabel3.Name = "extendedLabel3";
      this.extendedLabel3.Size = new System.Drawing.Size(25, 23);
      this.extendedLabel3.TabIndex = 7;
      this.extendedLabel3.Text = "Bis:";
      this.extendedLabel3.TextAlign = Torderel.Framework.Windows.Controls.Alignment.Right;
      this.extendedLabel3.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
      // 
      // extendedLabel2
      // 
      this.extendedLabel2.Location = new System.Drawing.Point(460, 138);
      this.extendedLabel2.Margin = new System.Windows.Forms.Padding(0);
      this.extendedLabel2.Name = "extendedLabel2";
      this.extendedLabel2.Size = new System.Drawing.Size(33, 23);
      this.extendedLabel2.TabIndex = 5;
      this.extendedLabel2.Text = "Von:";
      this.extendedLabel2.TextAlign = Torderel.Framework.Windows.Controls.Alignment.Right;
      this.extendedLabel2.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
      // 
      // extendedLabel1
      // 
      this.extendedLabel1.Location = new System.Drawing.Point(22, 138);
      this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
      this.extendedLabel1.Name = "extendedLabel1";
      this.extendedLabel1.Size = new System.Drawing.Size(83, 23);
      this.extendedLabel1.TabIndex = 3;
      this.extendedLabel1.Text = "Konto:";
      this.extendedLabel1.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
      // 
      // extendedGroupBox1
      // 
      this.extendedGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedGroupBox1, 18);
      this.extendedGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.extendedGroupBox1.Location = new System.Drawing.Point(22, 77);
      this.extendedGroupBox1.Margin = new System.Windows.Forms.Padding(0);
      this.extendedGroupBox1.Name = "extendedGroupBox1";
      this.extendedGroupBox1.Size = new System.Drawing.Size(806, 20);
      this.extendedGroupBox1.TabIndex = 0;
      this.extendedGroupBox1.TabStop = false;
      this.extendedGroupBox1.Text = "Konto auslesen";
      // 
      // gridImportIRW
      // 
      this.gridImportIRW.ActiveCell = null;
      this.gridImportIRW.ActiveRow = null;
      this.gridImportIRW.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.None;
      this.gridImportIRW.BodyContextMenuKey = null;
      this.gridImportIRW.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.Asynchronous;
      this.extendedTableLayoutPanel1.SetColumnSpan(this.gridImportIRW, 18);
      this.gridImportIRW.CommandBarHost = null;
      this.gridImportIRW.DataBindings.Add(new System.Windows.Forms.Binding("DataSourceChangedOption", this.bindingSourceImportIRW, "dsListVVBelege", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.gridImportIRW.DefaultSettingsContextKey = null;
      this.gridImportIRW.DeferredCalculationsEnabled = false;
      this.gridImportIRW.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridImportIRW.GotoSearchStrategy = null;
      this.gridImportIRW.GridSettingsChanged = false;
      this.gridImportIRW.GroupByRowContextMenuKey = null;
      this.gridImportIRW.HeaderContextMenuKey = null;
      this.gridImportIRW.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
      this.gridImportIRW.Key = null;
      this.gridImportIRW.Location = new System.Drawing.Point(22, 244);
      this.gridImportIRW.Margin = new System.Windows.Forms.Padding(0);
      this.gridImportIRW.MultiSelect = true;
      this.gridImportIRW.Name = "gridImportIRW";
      this.gridImportIRW.NoDataPrompt = "";
      this.gridImportIRW.OwnerWorkItem = null;
      this.gridImportIRW.PrintTorderelIcon = false;
      this.gridImportIRW.PrintFooter = false;
      this.gridImportIRW.PrintHeader = false;
      this.gridImportIRW.PrintOrientationLandscape = false;
      this.gridImportIRW.ResetColumnCaption = true;
      this.gridImportIRW.SelectedValue = null;
      this.gridImportIRW.ShowCheckBoxColumn = true;
      this.gridImportIRW.ShowNoDataPrompt = false;
      this.gridImportIRW.SimpleSearchProvider = null;
      this.gridImportIRW.Size = new System.Drawing.Size(806, 138);
      this.gridImportIRW.TabIndex = 11;
      this.gridImportIRW.TabStop = true;
      this.gridImportIRW.UniversalLayoutGridSettings = null;
      this.gridImportIRW.UniversalLayoutGridSettingsContext = null;
      this.gridImportIRW.UseCalcManager = false;
      this.gridImportIRW.UseDefaultColors = true;
      this.gridImportIRW.ValueMember = null;
      this.gridImportIRW.SelectionChanged += new System.EventHandler<Torderel.Framework.Windows.Controls.SelectionChangedEventArgs>(this.gridImportIRW_SelectionChanged);
      this.gridImportIRW.DoubleClickSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.DoubleClickEventArgs>(this.gridImportIRW_DoubleClickSelectedRow);
      this.gridImportIRW.MouseMove += new System.EventHandler<System.EventArgs>(this.gridImportIRW_MouseMove);
      this.gridImportIRW.CheckBoxColumnCellsUpdated += new System.EventHandler<System.EventArgs>(this.gridImportIRW_CheckBoxColumnCellsUpdated);
      this.gridImportIRW.Enter += new System.EventHandler(this.gridImportIRW_Enter);
      // 
      // bindingSourceImportIRW
      // 
      this.bindingSourceImportIRW.DataSource = typeof(ImportIRWController);
      this.bindingSourceImportIRW.CurrentItemChanged += new System.EventHandler(this.bindingSourceImportIRW_CurrentItemChanged);
      // 
      // btnAbbrechen
      // 
      this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAbbrechen.Location = new System.Drawing.Point(748, 661);
      this.btnAbbrechen.Margin = new System.Windows.Forms.Padding(0);
      this.btnAbbrechen.Name = "btnAbbrechen";
      this.btnAbbrechen.Size = new System.Drawing.Size(80, 23);
      this.btnAbbrechen.TabIndex = 28;
      this.btnAbbrechen.Text = "&Schließen";
      this.btnAbbrechen.UseVisualStyleBackColor = true;
      this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
      // 
      // gridcomboKontoblatt
      // 
      this.gridcomboKontoblatt.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.extendedTableLayoutPanel1.SetColumnSpan(this.gridcomboKontoblatt, 6);
      this.gridcomboKontoblatt.DisplayMember = null;
      this.gridcomboKontoblatt.Enabled = false;
      this.gridcomboKontoblatt.Location = new System.Drawing.Point(112, 139);
      this.gridcomboKontoblatt.Margin = new System.Windows.Forms.Padding(0);
      this.gridcomboKontoblatt.MinimumSize = new System.Drawing.Size(50, 21);
      this.gridcomboKontoblatt.Name = "gridcomboKontoblatt";
      this.gridcomboKontoblatt.OwnerWorkItem = null;
      this.gridcomboKontoblatt.SelectedItem = null;
      this.gridcomboKontoblatt.SelectedRow = null;
      this.gridcomboKontoblatt.SelectedValue = null;
      this.gridcomboKontoblatt.Size = new System.Drawing.Size(327, 21);
      this.gridcomboKontoblatt.TabIndex = 4;
      this.gridcomboKontoblatt.ValueMember = null;
      // 
      // dtBis
      // 
      this.dtBis.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.dtBis.Enabled = false;
      this.dtBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtBis.Location = new System.Drawing.Point(643, 139);
      this.dtBis.Margin = new System.Windows.Forms.Padding(0);
      this.dtBis.Name = "dtBis";
      this.dtBis.NullValue = " ";
      this.dtBis.Size = new System.Drawing.Size(95, 20);
      this.dtBis.SupportsNull = true;
      this.dtBis.TabIndex = 8;
      this.dtBis.Value = new System.DateTime(2010, 12, 31, 0, 0, 0, 0);
      this.dtBis.ValueChanged += new System.EventHandler(this.dtBis_ValueChanged);
      // 
      // gridLieferanten
      // 
      this.gridLieferanten.ActiveCell = null;
      this.gridLieferanten.ActiveRow = null;
      this.gridLieferanten.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.None;
      this.gridLieferanten.AutoSelectActiveRow = false;
      this.gridLieferanten.BodyContextMenuKey = null;
      this.gridLieferanten.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.Asynchronous;
      this.extendedTableLayoutPanel1.SetColumnSpan(this.gridLieferanten, 18);
      this.gridLieferanten.CommandBarHost = null;
      this.gridLieferanten.DefaultSettingsContextKey = null;
      this.gridLieferanten.DeferredCalculationsEnabled = false;
      this.gridLieferanten.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridLieferanten.GotoSearchStrategy = null;
      this.gridLieferanten.GridSettingsChanged = false;
      this.gridLieferanten.GroupByRowContextMenuKey = null;
      this.gridLieferanten.HeaderContextMenuKey = null;
      this.gridLieferanten.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
      this.gridLieferanten.Key = null;
      this.gridLieferanten.Location = new System.Drawing.Point(22, 482);
      this.gridLieferanten.Margin = new System.Windows.Forms.Padding(0);
      this.gridLieferanten.Name = "gridLieferanten";
      this.gridLieferanten.NoDataPrompt = "";
      this.gridLieferanten.OwnerWorkItem = null;
      this.gridLieferanten.PrintTorderelIcon = false;
      this.gridLieferanten.PrintFooter = false;
      this.gridLieferanten.PrintHeader = false;
      this.gridLieferanten.PrintOrientationLandscape = false;
      this.gridLieferanten.ResetColumnCaption = true;
      this.gridLieferanten.SelectedValue = null;
      this.gridLieferanten.ShowNoDataPrompt = false;
      this.gridLieferanten.SimpleSearchProvider = null;
      this.gridLieferanten.Size = new System.Drawing.Size(806, 69);
      this.gridLieferanten.TabIndex = 13;
      this.gridLieferanten.TabStop = true;
      this.gridLieferanten.UniversalLayoutGridSettings = null;
      this.gridLieferanten.UniversalLayoutGridSettingsContext = null;
      this.gridLieferanten.UseCalcManager = false;
      this.gridLieferanten.UseDefaultColors = true;
      this.gridLieferanten.ValueMember = null;
      this.gridLieferanten.SelectionChanged += new System.EventHandler<Torderel.Framework.Windows.Controls.SelectionChangedEventArgs>(this.gridLieferanten_SelectionChanged);
      this.gridLieferanten.CheckBoxColumnCellsUpdated += new System.EventHandler<System.EventArgs>(this.gridLieferanten_CheckBoxColumnCellsUpdated);
      this.gridLieferanten.Enter += new System.EventHandler(this.gridLieferanten_Enter);
      // 
      // extendedLabel5
      // 
      this.extendedLabel5.Location = new System.Drawing.Point(367, 624);
      this.extendedLabel5.Margin = new System.Windows.Forms.Padding(0);
      this.extendedLabel5.Name = "extendedLabel5";
      this.extendedLabel5.Size = new System.Drawing.Size(58, 22);
      this.extendedLabel5.TabIndex = 19;
      this.extendedLabel5.Text = "Währung:";
      this.extendedLabel5.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
      // 
      // gridcomboWaehrung
      // 
      this.extendedTableLayoutPanel1.SetColumnSpan(this.gridcomboWaehrung, 4);
      this.gridcomboWaehrung.DisplayMember = null;
      this.gridcomboWaehrung.Enabled = false;
      this.gridcomboWaehrung.Location = new System.Drawing.Point(434, 624);
      this.gridcomboWaehrung.Margin = new System.Windows.Forms.Padding(0);
      this.gridcomboWaehrung.MinimumSize = new System.Drawing.Size(50, 21);
      this.gridcomboWaehrung.Name = "gridcomboWaehrung";
      this.gridcomboWaehrung.OwnerWorkItem = null;
      this.gridcomboWaehrung.SelectedItem = null;
      this.gridcomboWaehrung.SelectedRow = null;
      this.gridcomboWaehrung.SelectedValue = null;
      this.gridcomboWaehrung.Size = new System.Drawing.Size(69, 21);
      this.gridcomboWaehrung.TabIndex = 20;
      this.gridcomboWaehrung.ValueMember = null;
      // 
      // dtVon
      // 
      this.dtVon.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.dtVon.Enabled = false;
      this.dtVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtVon.Location = new System.Drawing.Point(503, 139);
      this.dtVon.Margin = new System.Windows.Forms.Padding(0);
      this.dtVon.Name = "dtVon";
      this.dtVon.NullValue = " ";
      this.dtVon.Size = new System.Drawing.Size(95, 20);
      this.dtVon.SupportsNull = true;
      this.dtVon.TabIndex = 6;
      this.dtVon.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
      this.dtVon.ValueChanged += new System.EventHandler(this.dtVon_ValueChanged);
      // 
      // cbImportOptionen
      // 
      this.cbImportOptionen.AutoSize = true;
      this.extendedTableLayoutPanel1.SetColumnSpan(this.cbImportOptionen, 4);
      this.cbImportOptionen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cbImportOptionen.Location = new System.Drawing.Point(22, 597);
      this.cbImportOptionen.Margin = new System.Windows.Forms.Padding(0);
      this.cbImportOptionen.Name = "cbImportOptionen";
      this.cbImportOptionen.Size = new System.Drawing.Size(323, 17);
      this.cbImportOptionen.TabIndex = 16;
      this.cbImportOptionen.Text = "Importoptionen aktivieren";
      this.cbImportOptionen.UseVisualStyleBackColor = true;
      this.cbImportOptionen.CheckedChanged += new System.EventHandler(this.cbImportOptionen_CheckedChanged);
      // 
      // gridcomboErstattungsstaat
      // 
      this.gridcomboErstattungsstaat.DisplayMember = null;
      this.gridcomboErstattungsstaat.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridcomboErstattungsstaat.Enabled = false;
      this.gridcomboErstattungsstaat.Location = new System.Drawing.Point(125, 627);
      this.gridcomboErstattungsstaat.MinimumSize = new System.Drawing.Size(50, 21);
      this.gridcomboErstattungsstaat.Name = "gridcomboErstattungsstaat";
      this.gridcomboErstattungsstaat.OwnerWorkItem = null;
      this.gridcomboErstattungsstaat.SelectedItem = null;
      this.gridcomboErstattungsstaat.SelectedRow = null;
      this.gridcomboErstattungsstaat.SelectedValue = null;
      this.gridcomboErstattungsstaat.Size = new System.Drawing.Size(217, 21);
      this.gridcomboErstattungsstaat.TabIndex = 18;
      this.gridcomboErstattungsstaat.ValueMember = null;
      // 
      // extendedGridComboBox1
      // 
      this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedGridComboBox1, 2);
      this.extendedGridComboBox1.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.bindingSourceImportIRW, "dsWirtschaftsjahre", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.extendedGridComboBox1.DisplayMember = null;
      this.extendedGridComboBox1.Location = new System.Drawing.Point(112, 107);
      this.extendedGridComboBox1.Margin = new System.Windows.Forms.Padding(0);
      this.extendedGridComboBox1.MinimumSize = new System.Drawing.Size(50, 21);
      this.extendedGridComboBox1.Name = "extendedGridComboBox1";
      this.extendedGridComboBox1.OwnerWorkItem = null;
      this.extendedGridComboBox1.SelectedItem = null;
      this.extendedGridComboBox1.SelectedRow = null;
      this.extendedGridComboBox1.SelectedValue = null;
      this.extendedGridComboBox1.Size = new System.Drawing.Size(94, 21);
      this.extendedGridComboBox1.TabIndex = 2;
      this.extendedGridComboBox1.ValueMember = null;
      this.extendedGridComboBox1.SelectedItemChanged += new System.EventHandler(this.extendedGridComboBox1_SelectedItemChanged);
      // 
      // btnImportieren
      // 
      this.btnImportieren.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.extendedTableLayoutPanel1.SetColumnSpan(this.btnImportieren, 3);
      this.btnImportieren.Enabled = false;
      this.btnImportieren.Location = new System.Drawing.Point(658, 661);
      this.btnImportieren.Margin = new System.Windows.Forms.Padding(0);
      this.btnImportieren.Name = "btnImportieren";
      this.btnImportieren.Size = new System.Drawing.Size(80, 23);
      this.btnImportieren.TabIndex = 27;
      this.btnImportieren.Text = "&Importieren";
      this.btnImportieren.UseVisualStyleBackColor = true;
      this.btnImportieren.Click += new System.EventHandler(this.btnImportieren_Click);
      this.btnImportieren.Enter += new System.EventHandler(this.btnImportieren_Enter);
      // 
      // btnAuslesen
      // 
      this.btnAuslesen.Enabled = false;
      this.btnAuslesen.Location = new System.Drawing.Point(748, 138);
      this.btnAuslesen.Margin = new System.Windows.Forms.Padding(0);
      this.btnAuslesen.Name = "btnAuslesen";
      this.btnAuslesen.Size = new System.Drawing.Size(80, 23);
      this.btnAuslesen.TabIndex = 9;
      this.btnAuslesen.Text = "&Auslesen";
      this.btnAuslesen.UseVisualStyleBackColor = true;
      this.btnAuslesen.Click += new System.EventHandler(this.btnAuslesen_Click);
      // 
      // cbLieferanten
      // 
      this.cbLieferanten.AutoSize = true;
      this.cbLieferanten.Checked = true;
      this.cbLieferanten.CheckState = System.Windows.Forms.CheckState.Checked;
      this.extendedTableLayoutPanel1.SetColumnSpan(this.cbLieferanten, 12);
      this.cbLieferanten.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cbLieferanten.Location = new System.Drawing.Point(22, 455);
      this.cbLieferanten.Margin = new System.Windows.Forms.Padding(0);
      this.cbLieferanten.Name = "cbLieferanten";
      this.cbLieferanten.Size = new System.Drawing.Size(576, 17);
      this.cbLieferanten.TabIndex = 14;
      this.cbLieferanten.Text = "Lieferantendaten importieren";
      this.cbLieferanten.UseVisualStyleBackColor = true;
      this.cbLieferanten.CheckedChanged += new System.EventHandler(this.cbLieferanten_CheckedChanged);
      // 
      // helpButton1
      // 
      this.helpButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.helpButton1.HelpManager = null;
      this.helpButton1.Image = ((System.Drawing.Image)(resources.GetObject("helpButton1.Image")));
      this.helpButton1.Location = new System.Drawing.Point(22, 661);
      this.helpButton1.Margin = new System.Windows.Forms.Padding(0);
      this.helpButton1.Name = "helpButton1";
      this.helpButton1.Size = new System.Drawing.Size(24, 23);
      this.helpButton1.TabIndex = 30;
      // 
      // cbDigiBelege
      // 
      this.cbDigiBelege.AutoSize = true;
      this.cbDigiBelege.Checked = true;
      this.cbDigiBelege.CheckState = System.Windows.Forms.CheckState.Checked;
      this.extendedTableLayoutPanel1.SetColumnSpan(this.cbDigiBelege, 12);
      this.cbDigiBelege.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cbDigiBelege.Location = new System.Drawing.Point(22, 392);
      this.cbDigiBelege.Margin = new System.Windows.Forms.Padding(0);
      this.cbDigiBelege.Name = "cbDigiBelege";
      this.cbDigiBelege.Size = new System.Drawing.Size(576, 17);
      this.cbDigiBelege.TabIndex = 31;
      this.cbDigiBelege.Text = "Digitale Belege importieren";
      this.cbDigiBelege.UseVisualStyleBackColor = true;
      // 
      // rbBemessungsgrundlage
      // 
      this.rbBemessungsgrundlage.AutoSize = true;
      this.rbBemessungsgrundlage.Checked = true;
      this.extendedTableLayoutPanel1.SetColumnSpan(this.rbBemessungsgrundlage, 16);
      this.rbBemessungsgrundlage.Location = new System.Drawing.Point(112, 171);
      this.rbBemessungsgrundlage.Margin = new System.Windows.Forms.Padding(0);
      this.rbBemessungsgrundlage.Name = "rbBemessungsgrundlage";
      this.rbBemessungsgrundlage.Size = new System.Drawing.Size(423, 17);
      this.rbBemessungsgrundlage.TabIndex = 32;
      this.rbBemessungsgrundlage.TabStop = true;
      this.rbBemessungsgrundlage.Text = "Die auf dieses Konto gebuchten Beträge sind Nettobeträge (Bemessungsgrundlage).";
      this.rbBemessungsgrundlage.UseVisualStyleBackColor = true;
      // 
      // rbUmsatzssteuer
      // 
      this.rbUmsatzssteuer.AutoSize = true;
      this.extendedTableLayoutPanel1.SetColumnSpan(this.rbUmsatzssteuer, 16);
      this.rbUmsatzssteuer.Location = new System.Drawing.Point(112, 193);
      this.rbUmsatzssteuer.Margin = new System.Windows.Forms.Padding(0);
      this.rbUmsatzssteuer.Name = "rbUmsatzssteuer";
      this.rbUmsatzssteuer.Size = new System.Drawing.Size(440, 17);
      this.rbUmsatzssteuer.TabIndex = 33;
      this.rbUmsatzssteuer.Text = "Bei den auf dieses Konto gebuchten Beträgen handelt es sich um Umsatzsteuerbeträge.";
      this.rbUmsatzssteuer.UseVisualStyleBackColor = true;
      // 
      // ImportIRWView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.extendedTableLayoutPanel1);
      this.Name = "ImportIRWView";
      this.Size = new System.Drawing.Size(850, 700);
      this.Leave += new System.EventHandler(this.ImportIRWView_Leave);
      this.extendedTableLayoutPanel1.ResumeLayout(false);
      this.extendedTableLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceImportIRW)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
