using System;
using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// Overview row for one application package, listing how many applications it holds.
    /// </summary>
    public class AntragsPaketUebersicht : IAntragsPaketUebersicht
    { 
        public int Id { get; set; }
        public string Paketname { get; set; }
        public DateTime? UebermitteltAm { get; set; }
        public string BZStProtokoll { get; set; }
        /// <summary>
        /// Null means the package has not been validated yet; false means validation failed.
        /// </summary>
        public bool? PaketValidierungErfolgreich { get; set; }
        public int AnzahlVerknuepfterAntraege { get; set; }
        public string UStVMassenantrag { get; set; }
    }
}
