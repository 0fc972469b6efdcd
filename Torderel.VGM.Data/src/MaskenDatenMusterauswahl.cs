#region Using...
using System;
using Torderel.VGM.Interface;
using System.ComponentModel;
#endregion

namespace Torderel.VGM.Data
{
    #region MaskenDatenMusterInListe

    /// <summary>
    /// One selectable row, either a template or an archive entry, which decides whether
    /// InternalData or AblageId is filled.
    /// </summary>
    public sealed class MaskenDatenMusterInListe : IMaskenDatenMusterInListe
    {
        #region IMaskenDatenMusterInListe Members

        /// <summary>
        /// Id des Mustervertrag/Ablage
        /// </summary>
        public Guid Id
        {
            get;
            set;
        }

        /// <summary>
        /// Bezeichnung des Mustervertrag/Ablage
        /// </summary>
        public string Bezeichnung
        {
            get;
            set;
        }

        /// <summary>
        /// Name der Muster/Ablagedatenbank
        /// </summary>
        public string Quelle
        {
            get;
            set;
        }

        /// <summary>
        /// Stand des Musters
        /// </summary>
        public DateTime Stand
        {
            get;
            set;
        }

        /// <summary>
        /// Interne Daten: nur wenn Muster
        /// </summary>
        public DatenzugriffGlobals.DatenMuster? InternalData
        {
            get;
            set;
        }

        /// <summary>
        /// Interne Daten: nur wenn Ablage
        /// </summary>
        public int? AblageId
        {
            get;
            set;
        }
        #endregion

    }
    #endregion

    #region MaskenDatenMusterauswahl

    public sealed class MaskenDatenMusterauswahl : IMaskenDatenMusterauswahl
    {
        #region IMaskenDatenMusterauswahl Members

        /// <summary>
        /// The setter is private and the constructor always assigns it, so the list is never null
        /// and the instance never changes; bound views follow Add and Remove through ListChanged.
        /// </summary>
        public BindingList<IMaskenDatenMusterInListe> MusterInListe
        {
            get;
            private set;
        }

        #endregion
        #region Konstruktor/Destruktor

        public MaskenDatenMusterauswahl()
        {
            // Starts empty, so callers must fill it before showing the selection.
            MusterInListe = new BindingList<IMaskenDatenMusterInListe>();
        }

        #endregion
    }
    #endregion
}
