namespace Torderel.Framework.SparkLines
{
    /// <summary>
    /// How a spark line is laid out when printed.
    /// </summary>
    public enum SparkLinePrintLayout
    {
        Standard,

        Compact,
    }
}
