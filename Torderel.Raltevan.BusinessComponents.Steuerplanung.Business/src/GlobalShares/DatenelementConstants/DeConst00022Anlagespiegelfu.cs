namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00022Anlagespiegelfu
    {
        public const int Id = 22;
        
        public const string KeinAnlagenspiegel = "000";
        
        public const string StandardAnlagenspiegel = "001";
        
        public const string KanzleiAnlagenspiegel = "010";
        
        public const string IndividuellerAnlagenspiegel = "100";
        
        public const string StandardIndividuellerAnlagenspiegel = "101";
        
        public const string KanzleiIndividuellerAnlagenspiegel = "110";
    }
}
