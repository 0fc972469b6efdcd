using Torderel.Framework.PresentationModel;
using Torderel.Framework.StateModel;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    public sealed class AntragReferenznummerAbfrageController : Controller
    {
        #region Felder
        /// <summary>
        /// Null until the dialog's text box writes to it through the binding.
        /// </summary>
        private string referenznummer;

        #endregion

        #region Properties
        /// <summary>
        /// Auf der View wird die neu zu erstellende Referenznummer eingegeben
        /// </summary>
        [State(StateKeys.Referenznummer)]
        public string Referenznummer
        {
            get
            {
                return this.referenznummer;
            }
            set
            {
                this.referenznummer = value;
            }
        }
        #endregion

        #region Öffentliche Methoden
        /// <summary>
        /// Übergibt die eingegebene Referenznummer an den State, der die Erzeugung eines Korrekturantrags auslöst
        /// </summary>
        internal void KorrekturantragErzeugen()
        {
            // Writing this key is what triggers the correction application; the number goes in
            // exactly as typed, including null or empty.
            this.State[StateKeys.ErzeugeKorrekturantrag] = this.referenznummer;
        }

        #endregion
    }
}
