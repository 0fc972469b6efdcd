using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// Business activity code paired with its description.
    /// </summary>
    public class NaceCode : INaceCode
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Beschreibung { get; set; }
    }
}
