namespace Torderel.Ixrenex.VVpro.Interface
{
   /// <summary>
   /// Service description with its code, text, supplement, language and record Id.
   /// </summary>
   public struct structLeistungsbeschreibungenIRW
    {
        public string Code { get; set; }
        public string Beschreibung { get; set; }
        public string Ergaenzung { get; set; }
        public string Sprache { get; set; }
        public int Id { get; set; }
    }
}
