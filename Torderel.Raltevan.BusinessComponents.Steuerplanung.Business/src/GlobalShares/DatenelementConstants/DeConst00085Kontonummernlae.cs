namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00085Kontonummernlae
    {
        public const int Id = 85;
        
        public const short X4 = 4;
        
        public const short X5 = 5;
        
        public const short X6 = 6;
        
        public const short X7 = 7;
        
        public const short X8 = 8;
    }
}
