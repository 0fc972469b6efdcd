namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00064Anredemandante
    {
        public const int Id = 64;
        
        public const string Firma = "Firma";
        
        public const string Herrn = "Herrn";
        
        public const string Frau = "Frau";
        
        public const string Eheleute = "Eheleute";
        
        public const string Praxis = "Praxis";
        
        public const string Kanzlei = "Kanzlei";
        
        public const string Buero = "Büro";
        
        public const string Buerogemeinschaft = "Bürogemeinschaft";
        
        public const string Erbengemeinschaft = "Erbengemeinschaft";
        
        public const string Grundstuecksgemeinschaft = "Grundstücksgemeinschaft";
        
        public const string Grundstuecksgesellschaft = "Grundstücksgesellschaft";
        
        public const string HerrnFrauFirma = "Herrn/Frau/Firma";
        
        public const string HerrnUndFrau = "Herrn und Frau";
        
        public const string FrauUndHerrn = "Frau und Herrn";
    }
}
