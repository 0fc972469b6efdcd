namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00023Fibufunktionen
    {
        public const int Id = 23;
        
        public const string Standardfunktionen = "00";
        
        public const string IndividuelleFunktionen = "01";
        
        public const string Kanzleifunktionen = "10";
        
        public const string KanzleiIndividuelleFunktionen = "11";
    }
}
