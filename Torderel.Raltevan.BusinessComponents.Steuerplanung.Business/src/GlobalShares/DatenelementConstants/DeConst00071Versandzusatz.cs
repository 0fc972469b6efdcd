namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00071Versandzusatz
    {
        public const int Id = 71;
        
        public const string Warensendung = "Warensendung";
        
        public const string Postwurfsendung = "Postwurfsendung";
        
        public const string Buechersendung = "Büchersendung";
        
        public const string Blindensendung = "Blindensendung";
        
        public const string NichtNachsenden = "Nicht nachsenden";
        
        public const string BeiUmzugBitteMitNeuerAnschriftZurueck = "Bei Umzug bitte mit neuer Anschrift zurück";
        
        public const string Nachsenden = "Nachsenden";
        
        public const string WennUnzustellbarZurueck = "Wenn unzustellbar, zurück";
        
        public const string PersoenlichVertraulich = "Persönlich / Vertraulich";
    }
}
