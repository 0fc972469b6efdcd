namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00054Standardkonten1
    {
        public const int Id = 54;
        
        public const string Datevskr01Bis2011 = "01";
        
        public const string Datevskr02Bis2005 = "02";
        
        public const string Datevskr03Prozessgliederung = "03";
        
        public const string Datevskr04Abschlussgliederung = "04";
        
        public const string KfzBetriebeSKR93 = "93";
        
        public const string KommunaleBetriebeBis2002 = "48";
        
        public const string LandUndForstwirtschaftlicheBetriebe = "14";
        
        public const string HandwerkskontenrahmenBis2002 = "20";
        
        public const string EinzelhandelskontenrahmenBis2007 = "30";
        
        public const string SozialeEinrichtungenNachPbv = "45";
        
        public const string KontenrahmenFuerKommunen = "47";
        
        public const string VereineStiftungenGGmbH = "49";
        
        public const string IndustriekontenrahmenBis1999 = "50";
        
        public const string KfzKontenrahmen = "51";
        
        public const string GeneralMotors = "53";
        
        public const string Bmw = "54";
        
        public const string Fiat = "55";
        
        public const string Peugeot = "57";
        
        public const string RenaultBis2006 = "58";
        
        public const string BoschBis1989 = "59";
        
        public const string DaimlerBenzBis1989 = "60";
        
        public const string Vag = "61";
        
        public const string VolkswagenKonzernBis2005 = "62";
        
        public const string VWKonzernSeatSkoda = "63";
        
        public const string BaugewerbeBis1989 = "65";
        
        public const string HotelGaststaetten = "70";
        
        public const string Zahnaerzte = "80";
        
        public const string Arztpraxen = "81";
        
        public const string GartenbauBis1989 = "90";
        
        public const string Privatbuchfuehrung = "97";
        
        public const string SkrNurMitSammelfunktionenSKR99 = "99";
        
        public const string SKR01OhneKontenbeschriftungSKR00 = "00";
    }
}
