using System.Collections.Generic;

namespace Torderel.Framework.Data.LockingManager2
{
    /// <summary>
    /// A named list type so that batch operations take a concrete collection; an empty list is a
    /// valid batch.
    /// </summary>
    public class LockingConstraintsCollection : List<LockingConstraints>
    {
    }
}
