namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00027Zeitintervalls
    {
        public const int Id = 27;
        
        public const short Monatlich = 1;
        
        public const short MonatlichVersetzteAbrechnung = 5;
        
        public const short Vierteljaehrlich = 2;
        
        public const short Jaehrlich = 4;
    }
}
