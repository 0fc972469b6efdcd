using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// Deletion request. Despite the plural name, selectedIds holds a single id, and belegeLoeschen
    /// also removes the linked receipts.
    /// </summary>
    public class AntragLoeschen : IAntragLoeschen
    {
        public int selectedIds { get; set; }
        public bool belegeLoeschen { get; set; }
    }
}
