namespace Torderel.Framework.PresentationModel
{
  internal static class Namespace
  {
    public static string TraceCategory
    {
      // Returns the containing namespace name as the trace category, so it follows any namespace
      // rename.
      get { return typeof(Namespace).Namespace; }
    }
  }
}
