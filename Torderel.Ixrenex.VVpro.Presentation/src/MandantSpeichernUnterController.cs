/*
 * Controller whose four string properties keep no state: each getter returns a literal and each
 * setter returns at once, so every read gives the same value whatever was assigned.
 */
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.StateModel;
using static Torderel.Ixrenex.VVpro.StateKeys;
using Torderel.Ixrenex.VVpro.Interface;

namespace Torderel.Ixrenex.VVpro.Presentation {
    public sealed class MandantSpeichernUnterController : Controller
    {
		#region Konstruktoren
        /// <summary>
        /// Empty constructor; the controller holds no fields, so nothing needs setting up.
        /// </summary>
        public MandantSpeichernUnterController()
		{
        }
		#endregion Konstruktoren

        /// <summary>
        /// Each property returns a fixed value and its setter ignores the assigned value, so
        /// reading back after a set always yields the same string.
        /// </summary>
        public string IBAN
        {
            get
            {
                return "DE68210501700012345678"; 
            }
            
            set
            {
                // Returning at once drops the assigned value without an error, so a caller that
                // writes here sees the old value on the next read.
                return;
            }
        }

        public string BIC
        {
            get
            {
                return "COBADEHD001";
            }

            set
            {
                return;
            }
        }

        /// <summary>
        /// Waehrung does not depend on IBAN or BIC; each getter stands alone.
        /// </summary>
        public string Waehrung
        {
            get
            {
                return "EUR";
            }

            set
            {
                return;
            }
        }

        public string Kontoinhaber
        {
            get
            {
                return "Test Dummy";
            }

            set
            {
                return;
            }
        }
    }
}
