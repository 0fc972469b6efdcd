namespace Torderel.VGS.Data
{
    /// <summary>
    /// One named variable value attached to an instance.
    /// </summary>
    public interface IInstanceVariable
    {
        string Key { get; set; }
        string Value { get; set; }
    }
}
