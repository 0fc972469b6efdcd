using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// One service description entry for a receipt. Code and Ergaenzung are kept per language in
    /// Sprache.
    /// </summary>
    public class ImportLBList : IImportLBList
    {
        public string Code { get; set; }
        public string Ergaenzung { get; set; }
        public string Sprache { get; set; }
        public string Satzart { get; set; }
        public string Anlagenummer { get; set; }
        public string Beschreibung { get; set; }
        public int Id { get; set; }
    }
}
