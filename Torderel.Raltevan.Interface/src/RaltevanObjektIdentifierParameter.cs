namespace Torderel.Raltevan.Interface
{
    /// <summary>
    /// Identifies a stored object (e.g. a tax period) by object number and its year range.
    /// </summary>
    public class RaltevanObjektIdentifierParameter
    {
        public int Objektnr { get; set; }

        public int Jahrvon { get; set; }

        public int Jahrbis { get; set; }
    }
}
