namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;

    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00414Verwendungszwe3
    {
        public const int Id = 414;

        public const short BetriebsWohnsitzfinanzamt = 1;

        public const short Umsatzsteuerfinanzamt = 2;

        public const short Lohnsteuerfinanzamt = 3;
    }
}
