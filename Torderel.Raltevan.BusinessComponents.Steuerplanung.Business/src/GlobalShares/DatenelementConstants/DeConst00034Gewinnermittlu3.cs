namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00034Gewinnermittlu3
    {
        public const int Id = 34;
        
        public const string B1 = "1";
    }
}
