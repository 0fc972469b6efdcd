namespace Torderel.Raltevan.OpenXml.Word
{
  /// <summary>Merges Word (OpenXml) documents, e.g. a header/footer template into a report.</summary>
  public class DvtToOpenXml
  {
    public DvtToOpenXml(string application)
    {
      Application = application;
    }

    public string Application { get; private set; }
    public dynamic Merge(params dynamic[] args) { return null; }
  }
}
