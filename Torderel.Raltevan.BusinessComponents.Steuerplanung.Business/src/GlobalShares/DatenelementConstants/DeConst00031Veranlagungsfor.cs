namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00031Veranlagungsfor
    {
        public const int Id = 31;
        
        public const string Einzelveranlagung = "EV";
        
        public const string Zusammenveranlagung = "ZV";
        
        public const string EinzelveranlagungVonEhegatten = "EE";
        
        public const string GetrennteVeranlagungBis2012 = "GV";
        
        public const string BesondereVeranlagungFuerDasJahrDerEheschlieSSungBis2012 = "BV";
    }
}
