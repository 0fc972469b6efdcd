#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01232Verwandt {
        public const int Id = 1232;

        public const string GroSSvater = "GROSSVATER";

        public const string GroSSmutter = "GROSSMUTTER";

        public const string Vater = "VATER";

        public const string Mutter = "MUTTER";

        public const string Bruder = "BRUDER";

        public const string Schwester = "SCHWESTER";

        public const string Stiefmutter = "STIEFMUTTER";

        public const string Stiefvater = "STIEFVATER";

        public const string Schwiegertochter = "SCHWIEGTOCHT";

        public const string Schwiegersohn = "SCHWIEGSOHN";

        public const string Schwiegermutter = "SCHWIEGMUTTER";

        public const string Schwiegervater = "SCHWIEGVATER";

        public const string EhefrauDesBruders = "GATTEBRUDER";

        public const string EhemannDerSchwester = "GATTESCHWEST";

        public const string SchwesterDesEhemanns = "SCHWESTGATTE";

        public const string SchwesterDerEhefrau = "SCHWESTGATTIN";

        public const string BruderDesEhemanns = "BRUDERGATTE";

        public const string BruderDerEhefrau = "BRUDERGATTIN";

        public const string SohnDesBruders = "SOHNBRUDER";

        public const string SohnDerSchwester = "SOHNSCHWESTER";

        public const string TochterDesBruders = "TOCHTERBRUDER";

        public const string TochterDerSchwester = "TOCHTSCHWEST";

        public const string BruderDerMutter = "BRUDERMUTTER";

        public const string BruderDesVaters = "BRUDERVATER";

        public const string SchwesterDerMutter = "SCHWESTMUTTER";

        public const string SchwesterDesVaters = "SCHWESTVATER";

        public const string Pflegemutter = "PFLEGEMUTTER";

        public const string Pflegevater = "PFLEGEVATER";

        public const string GeschiedeneR = "GESCHIEDGATTE";

        public const string VerlobteR = "VERLOBT";
    }
}
#pragma warning restore 1591
