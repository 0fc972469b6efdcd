namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00035Gewinnermittlu4
    {
        public const int Id = 35;
        
        public const string Betriebsvermoegensvergleich4Abs1EStG = "P4ABS1ESTG";
        
        public const string EinnAusgRechn4Abs3EStGFuerGewerbebetrieb = "P4ABS3ESTGG";
        
        public const string EinnAusgRechn4Abs3EStGFuerSelbstArbeit = "P4ABS3ESTGS";
        
        public const string EinnAusgRechn4Abs3EStGFuerLuFBetriebe = "P4ABS3ESTGL";
        
        public const string Betriebsvermoegensvergleich5EStG = "P5ESTG";
        
        public const string GewinnermittlungNachDurchschnittssaetzen13aEStG = "P13AESTG";
    }
}
