namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00039Kommuniktionsme
    {
        public const int Id = 39;
        
        public const string Telefon = "Telefon";
        
        public const string Telefax = "Telefax";
        
        public const string Mobiltelefon = "Mobiltelefon";
        
        public const string InternetEMail = "Internet E-Mail";
        
        public const string InternetUrl = "Internet URL";
        
        public const string Sonstige = "Sonstige";
    }
}
