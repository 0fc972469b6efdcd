namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00055Standardschnit1
    {
        public const int Id = 55;
        
        public const string DatevssfpFuerSKR01 = "S01";
        
        public const string DatevssfpFuerSKR02 = "S02";
        
        public const string DatevssfpFuerSKR03 = "S03";
        
        public const string DatevssfpFuerSKR04 = "S04";
        
        public const string DatevssfpFuerSKR00 = "S00";
        
        public const string DatevssfpFuerSKR99 = "S99";
        
        public const string ArztpraxenSsfp = "S81";
        
        public const string Bmwssfp = "S54";
        
        public const string BaugewerbeSsfp = "S65";
        
        public const string EinzelhandelsSsfp = "S30";
        
        public const string FiatSsfp = "S55";
        
        public const string GartenbauSsfp = "S90";
        
        public const string HandwerksSsfp = "S20";
        
        public const string HotelUndGaststaettenSsfp = "S70";
        
        public const string IndustrieSsfp = "S50";
        
        public const string Opelssfp = "S53";
        
        public const string PeugeotTalbotSsfp = "S57";
        
        public const string RenaultSsfp = "S58";
        
        public const string Vagssfp = "S61";
        
        public const string VolkswagenKonzernSsfp = "S62";
        
        public const string ZahnarztSsfp = "S80";
    }
}
