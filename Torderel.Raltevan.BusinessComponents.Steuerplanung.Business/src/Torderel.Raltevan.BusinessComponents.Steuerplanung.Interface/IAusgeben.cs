namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Output settings of the reports (targets, orientation, font size, margins).
    /// </summary>
    public interface IAusgeben
    {
        int Ausgabeziele { get; }

        int Ausrichtung { get; }

        bool Einzelseiten { get; }

        bool Monauswertungenquer { get; }

        int Positionwaehrungskennzeichen { get; }

        int Schriftgroesse { get; }

        int Seitenrandlinks { get; }

        int Seitenrandrechts { get; }

        int Seitenrandoben { get; }

        int Seitenrandunten { get; }
    }
}
