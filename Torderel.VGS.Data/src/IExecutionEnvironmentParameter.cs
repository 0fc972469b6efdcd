namespace Torderel.VGS.Data
{
    /// <summary>
    /// One key and value passed to a function's execution environment.
    /// </summary>
    public interface IExecutionEnvironmentParameter
    {
        string Key { get; set; }
        string Value { get; set; }
    }
}
