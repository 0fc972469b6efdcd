namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00029Bundeslanddeut
    {
        public const int Id = 29;
        
        public const string BadenWuerttemberg = "BDW";
        
        public const string Bayern = "BAY";
        
        public const string Berlin = "BER";
        
        public const string Brandenburg = "BBG";
        
        public const string Bremen = "BRE";
        
        public const string Hamburg = "HBG";
        
        public const string Hessen = "HES";
        
        public const string MecklenburgVorpommern = "MLB";
        
        public const string Niedersachsen = "NRS";
        
        public const string NordrheinWestfalen = "NRW";
        
        public const string RheinlandPfalz = "RLP";
        
        public const string Saarland = "SAR";
        
        public const string Sachsen = "SAC";
        
        public const string SachsenAnhalt = "SAA";
        
        public const string SchleswigHolstein = "SWH";
        
        public const string Thueringen = "THG";
    }
}
