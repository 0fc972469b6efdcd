namespace TORDEREL.PDFIntegration.Interop.PDFDirectorBase {
  public class PDFParamset
  {
    public dynamic ParamDisplay { get; set; }
    public dynamic PDFPrinter { get; set; }
    public dynamic SecuritySettings { get; set; }
  }
}
