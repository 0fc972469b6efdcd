using System.Windows.Forms;
using System.Collections;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.StateModel;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.WorkItemModel;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework.EventModel;
using Torderel.Framework.Messages;
using Torderel.Framework.PresentationModel.SmartParts;


namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    ///  SelectBeraterMandantNummerController
    /// </summary>
    public sealed class SelectBeraterMandantNummerController : Controller
    {
     
        /// <summary>
        /// BZSt-Berater
        /// </summary>
        [State("BeraterNummer")]
        public string BeraterNummer { get; set; }

        /// <summary>
        /// BZSt-Mandant
        /// </summary>
        [State("MandantNummer")]
        public string MandantNummer { get; set; }

        /// <summary>
        /// Mandanten-Daten-Liste
        /// </summary>
        [State("MandantenDaten")]
        public string MandantenDaten { get; set; }


        /// <summary>
        /// Legt die Berater-/Mandantendaten im State des WorkItems ab.
        /// </summary>
        /// <param name="data">Berater-/Mandantendaten</param>
        internal void SaveBeraterMandant(Hashtable data)
        {
            // Stores the whole hashtable under this fixed key in the WorkItem state; another save
            // replaces the earlier entry. Code that reads the chosen adviser and client numbers
            // must use exactly this key, and the value may be null if null was passed.
            WorkItem.State["Torderel.Ixrenex.VVpro.SelectBeraterMandantNummer.SaveAndClose"] = data;
        }

    }

}
