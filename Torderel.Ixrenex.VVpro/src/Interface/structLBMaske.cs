namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// Values of the service description mask: code, supplement and language.
    /// </summary>
    public struct structLBMaske
    {
        public string Code { get; set; }
        public string Ergaenzung { get; set; }
        public string Sprache { get; set; }
    }
}
