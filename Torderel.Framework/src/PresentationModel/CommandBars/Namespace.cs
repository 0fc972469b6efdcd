namespace Torderel.Framework.PresentationModel.CommandBars
{
  internal static class Namespace
  {
    public static string TraceCategory
    {
      // Evaluates to this namespace's name for trace filtering.
      get { return typeof(Namespace).Namespace; }
    }
  }
}
