using System;
using Torderel.ReferenzSystem;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Settings for reading accounting data: balance type, current fiscal year, last posting date,
    /// number of former years and whether the year is projected.
    /// </summary>
    public class RechnungswesenParams
    {
        public Bilanzart BilanzartObject { get; set; }

        public DateTime IrwCurrentWjBeginn { get; set; }

        public DateTime CurrentWjLastBuchung { get; set; }

        public int CountVorjahre { get; set; }

        public bool IsHochrechnung { get; set; }
    }
}
