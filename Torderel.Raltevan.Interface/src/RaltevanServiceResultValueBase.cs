namespace Torderel.Raltevan.Interface
{
    /// <summary>
    /// Result of a service call carrying one value.
    /// </summary>
    public class RaltevanServiceResultValueBase<T>
    {
        public RaltevanServiceResultValueBase()
        {
        }

        public RaltevanServiceResultValueBase(T value)
        {
            Value = value;
        }

        public T Value { get; set; }
    }
}
