namespace TORDEREL.PDFIntegration.Interop.PDFDirectorBase
{
  public class PDFParamDisplay
  {
    public dynamic GetParamSet(params dynamic[] args) { return null; }
  }
  public class PDFParamManager
  {
    public dynamic Init(params dynamic[] args) { return null; }
    public dynamic GetParamDisplayFromID(params dynamic[] args) { return null; }
    public dynamic SetParamSet(params dynamic[] args) { return null; }
  }
}
