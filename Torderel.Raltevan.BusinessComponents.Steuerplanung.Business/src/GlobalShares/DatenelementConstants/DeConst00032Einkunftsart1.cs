namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00032Einkunftsart1
    {
        public const int Id = 32;
        
        public const short KeineAngabe = 0;
        
        public const short Gewerbebetrieb = 1;
        
        public const short SelbstaendigeArbeit = 2;
        
        public const short LandUndForstwirtschaft = 3;
        
        public const short SonstigeFaelle = 4;
    }
}
