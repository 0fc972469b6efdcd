/*
 * offConvFehler carries a numeric code, a text and a file name; FilesConverter has no members.
 */
namespace Torderel.Raltevan.BusinessComponents.Office.FilesConverter {
  public class offConvFehler
  {

    public int iFehlercode { get; set; }
    public string sFehlerText { get; set; }
    public string sUrsprungsdatei { get; set; }
  }
  public class FilesConverter
  {

  }
}
