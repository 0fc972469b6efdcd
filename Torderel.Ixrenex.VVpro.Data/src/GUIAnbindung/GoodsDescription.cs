using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// Goods or service description entry with optional extra text, given per language.
    /// </summary>
    public class GoodsDescription : Torderel.Ixrenex.VVpro.Interface.States.IGoodsDescription
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Beschreibung { get; set; }
        public string AdditionalText { get; set; }
        public string Sprache { get; set; }
    }
}
