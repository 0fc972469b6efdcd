namespace Torderel.Raltevan.BusinessComponents.Office.FilesConverter
{
  public class offConvErfolg
  {
    /// <summary>0: converted; 1: converted, the macros were left out (not carried to the Open XML file).</summary>
    public int iHinweiscode { get; set; }
    public string sUrsprungsdatei { get; set; }
    /// <summary>The converted file in the temp folder, moved beside the original by Commit.</summary>
    public string sTempdatei { get; set; }
    /// <summary>Where Commit puts the converted file (the original's folder and name, new extension).</summary>
    public string sZieldatei { get; set; }
  }
}
