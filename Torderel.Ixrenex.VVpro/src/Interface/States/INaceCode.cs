namespace Torderel.Ixrenex.VVpro.Interface.States
{
    /// <summary>
    /// One industry code with its description, as offered for selection.
    /// </summary>
    public interface INaceCode
    {
        int Id { get; set; }
        string Code { get; set; }

        string Beschreibung { get; set; }
    }
}
