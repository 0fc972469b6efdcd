namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00036Bundeslandoest
    {
        public const int Id = 36;
        
        public const string Burgenland = "BGL";
        
        public const string Kaernten = "KTN";
        
        public const string Niederoesterreich = "NOE";
        
        public const string Oberoesterreich = "OOE";
        
        public const string Salzburg = "SBG";
        
        public const string Steiermark = "STM";
        
        public const string Tirol = "TIR";
        
        public const string Vorarlberg = "VBG";
        
        public const string Wien = "W";
    }
}
