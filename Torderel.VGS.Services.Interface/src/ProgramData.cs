using System.Drawing;

namespace Torderel.VGS.Services.Interface
{
    /// <summary>
    /// Describes one entry in the program catalogue. It has no logic of its own, so every property
    /// can be null or empty unless the code that fills it sets a value.
    /// </summary>
    public class ProgramData
    {
        #region Properties

        public string Gruppe
        {
            get;
            set;
        }

        /// <summary>
        /// Small icon. Images are held by reference here, and nothing in this class disposes them.
        /// </summary>
        public Image ProgrammIcon
        {
            get;
            set;
        }

        /// <summary>
        /// Large icon, kept next to the small one so a view can choose either.
        /// </summary>
        public Image ProgrammIconBig
        {
            get;
            set;
        }

        public string ProgrammName
        {
            get;
            set;
        }

        public string PgID
        {
            get;
            set;
        }

        public string PgNr
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as object, so readers must check the runtime type before they use the value.
        /// </summary>
        public object OB
        {
            get;
            set;
        }

        public object OhneOB
        {
            get;
            set;
        }

        public object Hinzu
        {
            get;
            set;
        }

        public string PgStartKZ
        {
            get;
            set;
        }

        public string PgAltNeuKZ
        {
            get;
            set;
        }

        public string PgOBMandant
        {
            get;
            set;
        }

        public string PgOBAkte
        {
            get;
            set;
        }

        public string PgSchlagwort
        {
            get;
            set;
        }

        /// <summary>
        /// False by default until a reader sets it.
        /// </summary>
        public bool UserSpecific
        {
            get;
            set;
        }

        public string PgKomponente
        {
            get;
            set;
        }

        public string PgProgrammkuerzel
        {
            get;
            set;
        }

        public string VgsFunctionKey
        {
            get;
            set;
        }

        public string Category
        {
            get;
            set;
        }

        #endregion Properties
    }
}
