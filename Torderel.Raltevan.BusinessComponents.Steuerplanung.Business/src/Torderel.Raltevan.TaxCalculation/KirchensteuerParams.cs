/*
 * Takes the Kirchensteuer inputs; BeginnKirchensteuerpflicht is nullable while
 * EndeKirchensteuerpflicht is a plain DateTime, so an unset end reads DateTime.MinValue, and
 * AntragAufKappungGestellt defaults to false.
 */
using System;

namespace Torderel.Raltevan.TaxCalculation
{
    public class KirchensteuerParams : BaseParams
    {
        public bool AntragAufKappungGestellt { get; set; }
        public DateTime? BeginnKirchensteuerpflicht { get; set; }
        public DateTime EndeKirchensteuerpflicht { get; set; }
        public decimal? KorrekturBemessungsgrundlage { get; set; }
        public string Religionsgemeinschaft { get; set; }
        public decimal? SelbstermittelterKappungssatz { get; set; }
        public decimal? SelbstermittelterKirchensteuersatz { get; set; }
        public decimal? SelbstermitteltesBesonderesKirchgeld { get; set; }
    }
}
