using System;

namespace Torderel.ConfigDB.DataAccess.StreamCompare
{
    /// <summary>
    /// Declared as Flags, yet EntryName is 3, which equals KeyName | KeyStandard, so values of this
    /// enum cannot be tested bit by bit.
    /// </summary>
    [Flags]
    enum NodeType
    {
        None = 0,
        KeyName = 1,
        KeyStandard = 2,
        EntryName = 3,
        EntryValue = 4
    }

    /// <summary>
    /// None is zero, so a default ChangeState means no change.
    /// </summary>
    enum ChangeState
    {
        None =0,
        New,
        Delete,
        Change,
        DeleteIndirect
    }
}
