namespace Torderel.VGS.Data
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// List of instance descriptors to migrate.
    /// </summary>
    public interface IInstanceDescriptorMigrationList : IList<IInstanceDescriptorMigration>
    {
    }
}
