namespace Torderel.ReferenzSystem
{
    /// <summary>
    /// Defines a line item (Posten) of the accounting data.
    /// </summary>
    public class PostenDefinition
    {
        public uint PostenNr { get; set; }

        public int PostenTyp { get; set; }

        public int PostenSubNr { get; set; }
    }

    /// <summary>
    /// Key of a line item in the results of a request.
    /// </summary>
    public struct PostenId
    {
        public PostenId(uint postenNr, int postenTyp, int postenSubNr)
        {
            PostenNr = postenNr;
            PostenTyp = postenTyp;
            PostenSubNr = postenSubNr;
        }

        public uint PostenNr { get; }

        public int PostenTyp { get; }

        public int PostenSubNr { get; }
    }
}
