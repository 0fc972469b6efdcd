namespace Torderel.VGS.Data
{
    using System.Collections.Generic;

    /// <summary>
    /// List of instance descriptors (display rows of instances).
    /// </summary>
    public interface IInstanceDescriptorList : IList<IInstanceDescriptor>
    {
    }
}
