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
  /// StepPuttygenView ist ein Schritt im Zertifikat-Wizard
  /// </summary>
  [SmartPart("Torderel.Ixrenex.VVpro.StepPuttygenView")]
  public partial class StepPuttygenView : System.Windows.Forms.UserControl, ISmartPartInfoProvider
  {
    private ZertifikatWizardController controller = null;

    #region ISmartPartInfoProvider Member (UI)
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

    #endregion ISmartPartInfoProvider Member (UI)

    public StepPuttygenView()
    {
      InitializeComponent();
    }

    [Dependency (NotPresentBehavior = NotPresentBehavior.ReturnDefaultValue)]
		public ZertifikatWizardController Controller
		{
			get { return controller; }
			set { controller = value; }
		}

    /// <summary>
    /// The button is disabled by hand because its Enabled is also bound to the controller's
    /// PuttyGenActive. It comes back only in OnPuttyGenExited or when the binding rewrites it from
    /// that property. The event goes out before the tool starts. If no controller was injected,
    /// this throws.
    /// </summary>
    private void btnPuttyGen_Click(object sender, EventArgs e)
    {
      // Event feuern
      FirePuttyGenStartedEvent();
      // PuttyGen-Button per Code disablen
      this.btnPuttyGen.Enabled = false;
      // PuttyGen starten
      this.controller.StartPuttyGen();
    }

    #region Events

    /// <summary>
    /// Puttygen-Aufruf starten
    /// </summary>
    [Torderel.Framework.EventModel.EventPublication( "Torderel.Ixrenex.VVpro.Events.Zertifikate.PuttyGenStarted" )]
    public event EventHandler PuttyGenStartedEvent;

    /// <summary>
    /// Starten im Puttygen-Aufruf
    /// </summary>
    public void FirePuttyGenStartedEvent()
    {
      EventHandler ev = PuttyGenStartedEvent;
      if (ev != null)
      {
          // The sender is this fixed string, not the view, and the args are null, so subscribers
          // must not use either as an object.
          ev("PuttyGenStartedEvent", (EventArgs)null);
      }
    }

    /// <summary>
    /// Puttygen-Aufruf abgeschlossen
    /// </summary>
    [Torderel.Framework.EventModel.EventSubscription( "Torderel.Ixrenex.VVpro.Events.Zertifikate.PuttyGenExited", Torderel.Framework.EventModel.ThreadOption.UserInterface )]
    public void OnPuttyGenExited(object sender, EventArgs e)
    {
      // This runs on the UI thread per the subscription, so the button can be set directly. Focus
      // is pulled back from the external tool.
      this.Focus();
      this.btnPuttyGen.Enabled = true;
    }

    #endregion

    private void bindingSourcePuttyGen_CurrentItemChanged(object sender, EventArgs e)
    {
      // gibt's beim PuttyGen momentan nicht
    }

    private void StepPuttygenView_Load(object sender, EventArgs e)
    {
      // Datenbindung ist zum Zeitpunkt der Initialisierung noch nicht korrekt aufgebaut, deswegen hier init
      this.bindingSourcePuttyGen.DataSource = controller;
    }
  }
}
