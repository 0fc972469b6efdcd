namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00070Grussformel
    {
        public const int Id = 70;
        
        public const string MitFreundlichenGrueSSen = "Mit freundlichen Grüßen";
        
        public const string MitFreundlichemGruSS = "Mit freundlichem Gruß";
        
        public const string FreundlicheGrueSse = "Freundliche Grüße";
        
        public const string Hochachtungsvoll = "Hochachtungsvoll";
        
        public const string MitDenBestenEmpfehlungen = "Mit den besten Empfehlungen";
        
        public const string MitBesterEmpfehlung = "Mit bester Empfehlung";
        
        public const string MitKollegialenGrueSSen = "Mit kollegialen Grüßen";
        
        public const string MitKollegialemGruSS = "Mit kollegialem Gruß";
        
        public const string MitFreundlichenKollegialenGrueSSen = "Mit freundlichen kollegialen Grüßen";
        
        public const string MitFreundlichemKollegialemGruSS = "Mit freundlichem kollegialem Gruß";
    }
}
