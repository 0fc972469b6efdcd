using System;
using System.Windows.Forms;

using Torderel.Framework;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Ixrenex.VVpro.Presentation
{
  /// <summary>
  /// StepPEMwaehlenView ist ein Schritt im Zertifikat-Wizard
  /// </summary>
  [SmartPart("Torderel.Ixrenex.VVpro.StepPEMwaehlenView")]
  public partial class StepPEMwaehlenView : System.Windows.Forms.UserControl, ISmartPartInfoProvider
  {
    private ZertifikatWizardController controller = null;

    public StepPEMwaehlenView()
    {
      InitializeComponent();
    }

		[Dependency (NotPresentBehavior = NotPresentBehavior.ReturnDefaultValue)]
		public ZertifikatWizardController Controller
		{
			get { return controller; }
			set { controller = value; }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
      // The controller is only set through the property after the constructor has run, so the
      // binding source gets the instance here. Until then it holds only the controller type from
      // the designer.
      this.bindingSourceStepPEMwaehlen.DataSource = controller;
		}

    #region ISmartPartInfoProvider Member

    public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
    {
      return this.infoProvider.GetSmartPartInfo(smartPartInfoType);
    }

    public event EventHandler RefreshSmartPartInfo;

    private void FireRefreshSmartPartInfo()
    {
      EventHandler ev = this.RefreshSmartPartInfo;
      if( ev != null )
        ev( this, EventArgs.Empty );
    }

    #endregion

    private void bindingSourceStepPEMwaehlen_CurrentItemChanged(object sender, EventArgs e)
    {
      // derzeit wird auf diese Event nichts eingetragen/gemacht
    }

    /// <summary>
    /// Cancel or an empty name leaves the controller unchanged. Writing the text box pushes the
    /// path into PEMDateiname through its OnPropertyChanged binding. Any PPK from the earlier PEM
    /// is dropped, and PuttyGenActive re-enables the PuttyGen step's button through that step's
    /// binding.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
      if (this.openFileDialog1.ShowDialog() != DialogResult.OK)
        return;
      string pemDatei = openFileDialog1.FileName;
      if (!String.IsNullOrEmpty(pemDatei))
      {
        // PEM-Datei in Controller eintragen, damit bekommt auch das Control seinen neuen Wert
        this.txtPEMDatei.Text = pemDatei;
        // ggfls. bisher erzeugten öffentlichen Schlüssel löschen
        controller.PPKDateiname = "";
        controller.PPKChanged = true;
        // Flag, daß PEM-Datei wechselt (wichtig für das noch context-abhängige Enablen von Next-Button)
        controller.PEMChanged = true;
        // direkt nach PEM-Auswahl: wieder PuttyGen-Button akzeptieren
        controller.PuttyGenActive = true;
      }
    }
  }
}
