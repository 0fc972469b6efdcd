namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// enum defining the methods being used to copy instances.
    /// </summary>
    public enum CopyMethods
    {
        /// <summary>
        /// copy the instance only, sharing referenced objects
        /// </summary>
        ShallowCopy = 0,

        /// <summary>
        /// copy the instance including referenced objects
        /// </summary>
        DeepCopy = 1,
    }
}
