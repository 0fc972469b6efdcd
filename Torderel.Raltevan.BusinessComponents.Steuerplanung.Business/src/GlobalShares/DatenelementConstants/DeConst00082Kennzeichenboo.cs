namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00082Kennzeichenboo
    {
        public const int Id = 82;
        
        public const short Nein = 0;
        
        public const short JA = 1;
    }
}
