namespace Torderel.Framework.Extenders
{
    /// <summary>
    /// An item pushed on an <see cref="IExtenderContext"/> to tell extenders in which context they
    /// run (e.g. <see cref="InstanceExtenderContextItem"/>).
    /// </summary>
    public interface IExtenderContextItem
    {
    }
}
