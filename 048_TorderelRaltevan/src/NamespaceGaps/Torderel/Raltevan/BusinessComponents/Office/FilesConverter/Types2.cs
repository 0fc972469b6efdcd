namespace Torderel.Raltevan.BusinessComponents.Office.FilesConverter
{
  public class clOfficeKonverterService
  {
    public dynamic Konvertierungsauftrag(params dynamic[] args) { return null; }
    public dynamic Commit(params dynamic[] args) { return null; }
    public int Konvertierungsauftrag(string[] quellDateien, out offConvErfolg[] erfolge, out offConvFehler[] fehler, string zielPfad, string zielFormat, string passwort, string tempPfad, string optionen, bool anzeigen, int versuche, int flags, bool makrosLoeschen) { throw new System.NotImplementedException(); }
  }
  public class offConvErfolg
  {
    public dynamic iHinweiscode { get; set; }
  }
}
