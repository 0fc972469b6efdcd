namespace Torderel.Framework.Data
{
    /// <summary>
    /// In this namespace the name Environment would reach the namespace
    /// Torderel.Framework.Environment; the data classes mean the system's environment.
    /// </summary>
    internal static class Environment
    {
        public static string NewLine
        {
            get { return System.Environment.NewLine; }
        }
    }
}
