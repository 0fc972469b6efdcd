namespace Torderel.Ixrenex.VVpro.Interface
{
   /// <summary>
   /// NACE code with its description. CurCountNace holds a current count that is kept with each
   /// entry.
   /// </summary>
   public struct structNACE
    {
        public string Code { get; set; }
        public string Beschreibung { get; set; }
        public int Id { get; set; }
        public int CurCountNace { get; set; }
    }
}
