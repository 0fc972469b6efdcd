namespace Torderel.VGS.Core
{
    public enum InstanceType
    {
        /// <summary>
        /// All = 0 selects every type when used as a filter, so it is not a real instance type.
        /// </summary>
        All = 0,
        Client = 1,
        Phantasy = 2,
        Internal = 3,
    }
}
