namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00069Anredelang
    {
        public const int Id = 69;
        
        public const string SehrGeehrteDamenUndHerren = "Sehr geehrte Damen und Herren";
        
        public const string SehrGeehrterHerr = "Sehr geehrter Herr";
        
        public const string SehrGeehrteFrau = "Sehr geehrte Frau";
        
        public const string SehrGeehrtesFraeulein = "Sehr geehrtes Fräulein";
    }
}
