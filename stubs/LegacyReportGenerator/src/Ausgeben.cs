// Stand-in for the legacy report generator's output settings type (other product, not available).
namespace Torderel.Raltevan.Prognose.Interface
{
    /// <summary>
    /// Output settings handed to the legacy report generator.
    /// </summary>
    public class Ausgeben
    {
        public int Ausgabeziele { get; set; }
        public int Ausrichtung { get; set; }
        public bool Einzelseiten { get; set; }
        public bool Monauswertungenquer { get; set; }
        public int Positionwaehrungskennzeichen { get; set; }
        public int Schriftgroesse { get; set; }
        public int Seitenrandlinks { get; set; }
        public int Seitenrandrechts { get; set; }
        public int Seitenrandoben { get; set; }
        public int Seitenrandunten { get; set; }
    }
}
