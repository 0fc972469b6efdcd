using System.Collections.Generic;

namespace Torderel.Framework.Data.LockingManager2
{
    /// <summary>
    /// Locks assigned together by one locking request; they can be removed together.
    /// </summary>
    public interface ILockCollection : ICollection<ILock>
    {
    }
}
