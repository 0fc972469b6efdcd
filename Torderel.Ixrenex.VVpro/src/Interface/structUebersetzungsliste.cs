namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// One entry of the translation list: a language and its text.
    /// </summary>
    public struct structUebersetzungsliste
    {
        public string Sprache { get; set; }
        public string Text { get; set; }

    }
}
