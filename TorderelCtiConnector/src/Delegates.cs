using Torderel.Cti.Buddylib;

namespace Torderel
{
    /// <summary>
    /// index is the position of the new table entry.
    /// </summary>
    public delegate void AddTableEntryHandler(int index);

    public delegate void OnDialMessageHandler(ITorderelCtiData objDialData);

    public delegate void OnDialPropertiesEditHandler(ITorderelCtiData objDialData);

    public delegate void OnDropMessageHandler(ITorderelCtiData objDropData);
}
