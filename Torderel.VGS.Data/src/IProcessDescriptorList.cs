namespace Torderel.VGS.Data
{
    using System.Collections.Generic;

    /// <summary>
    /// List of process descriptors (grid rows of process versions).
    /// </summary>
    public interface IProcessDescriptorList : IList<IProcessDescriptor>
    {
    }
}
