namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;

    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00463Laenderschluess
    {
        public const int Id = 463;

        public const string BadenWuerttemberg = "01";

        public const string Bayern = "02";

        public const string Berlin = "03";

        public const string Brandenburg = "42";

        public const string Bremen = "04";

        public const string Hamburg = "05";

        public const string Hessen = "06";

        public const string MecklenburgVorpommern = "43";

        public const string Niedersachsen = "07";

        public const string NordrheinWestfalen = "08";

        public const string RheinlandPfalz = "09";

        public const string Saarland = "10";

        public const string Sachsen = "44";

        public const string SachsenAnhalt = "45";

        public const string SchleswigHolstein = "11";

        public const string Thueringen = "46";
    }
}
