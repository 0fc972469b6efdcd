using System;
using System.Windows.Forms;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.PresentationModel.CommandBars;
using Torderel.Framework.StateModel;
using static Torderel.Ixrenex.VVpro.StateKeys;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.EventModel;

namespace Torderel.Ixrenex.VVpro.Presentation {
    [SmartPart("Torderel.Ixrenex.VVpro.Presentation.ArchivFortschrittsanzeigeView")]
    public partial class ArchivFortschrittsanzeigeView : UserControl, ISmartPartInfoProvider
    {
        #region Felder


		private ArchivFortschrittsanzeigeController controller;

		
        /// <summary>
        /// Created in InitializeComponent, so it is set once the constructor has run;
        /// GetSmartPartInfo relies on that.
        /// </summary>
        private SmartPartInfoProvider infoProvider;
        #endregion Felder
        #region Properties und Events
        #region public Property Controller
        /// <summary>
        ///     Der Controller, den ich verwende
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
        public ArchivFortschrittsanzeigeController Controller
        {
            get { return controller; }
            set { controller = value;}
        }
    	#endregion Controller
        #endregion Properties und Events
		#region Konstruktoren
        /// <summary>
        /// ArchivFortschrittsanzeigeView Konstruktor
        /// </summary>
        public ArchivFortschrittsanzeigeView()
		{
            InitializeComponent();			
        }


		#endregion Konstruktoren

        #region public / internal Methoden
        /// <summary>
        /// Holt sich eine SmartPartInfo.
        /// </summary>
        /// <param name="smartPartInfoType">Type of info to retrieve</param>
        /// <returns>The smart part info of the specified type</returns>
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            // The provider holds the fixed 246 by 150 window info with no control box and
            // AllowClose false, so the user has no way to close the window while archiving or
            // restoring runs.
            return infoProvider.GetSmartPartInfo(smartPartInfoType);
        }
        #endregion public / internal Methoden

        #region private Methoden

        /// <summary>
        /// Überschreibt OnLoad und zeigt den Text aus dem WorkItem-Zustand an.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Runs after base.OnLoad; the injected controller and the WorkItem state entry
            // "ArchivierenWiederherstellen" must both be set by now, because a null here throws
            // instead of keeping the designer text.
            lbText.Text = controller.WorkItem.State["ArchivierenWiederherstellen"].ToString();
        }

        /// <summary>
        /// Occurs when information about the SmartPart changed.
        /// </summary>
        public event EventHandler RefreshSmartPartInfo;

        private void FireRefreshSmartPartInfo()
        {
            if (RefreshSmartPartInfo != null)
                RefreshSmartPartInfo(this, EventArgs.Empty);
                
        }

        #endregion private Methoden
        #region weitere Registrierungen
        #region OnChange
        /// <summary>
        /// Für Änderung auf Session-Zustand : AntragUebersicht
        /// </summary>
        /// <param name="sender">Object by which the state changed</param>
        /// <param name="e">details and arguments to the change</param>
        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragUebersicht", ThreadOption.UserInterface)]
        public void UpdateDataBindings(object sender, StateChangedEventArgs e)
        {
            // ThreadOption.UserInterface delivers this on the UI thread, so the label can be set
            // directly; a null NewValue throws.
            lbText.Text = e.NewValue.ToString();
        }
        #endregion OnChange
        #endregion weitere Registrierungen
    }
}
