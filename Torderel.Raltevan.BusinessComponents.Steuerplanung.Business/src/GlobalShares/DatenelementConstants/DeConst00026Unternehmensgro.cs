namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00026Unternehmensgro
    {
        public const int Id = 26;
        
        public const short KleineKapitalgesellschaft = 1;
        
        public const short MittelgroSSeKapitalgesellschaft = 2;
        
        public const short GroSSeKapitalgesellschaft = 3;
    }
}
