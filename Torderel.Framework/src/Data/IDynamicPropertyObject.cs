namespace Torderel.Framework.Data
{
    /// <summary>
    /// An object holding values of properties added at run time, reached by the property name
    /// (see <see cref="DynamicPropertyDescriptor"/>).
    /// </summary>
    public interface IDynamicPropertyObject
    {
        object this[string propertyName] { get; set; }
    }
}
