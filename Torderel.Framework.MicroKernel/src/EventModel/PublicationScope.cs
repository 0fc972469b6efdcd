namespace Torderel.Framework.EventModel
{
    /// <summary>
    /// Limits who receives a publication: everyone, the publishing WorkItem only, or that
    /// WorkItem's descendants.
    /// </summary>
    public enum PublicationScope
    {
        Global,

        WorkItem,

        Descendants,

        Application = Global,

        Module = Descendants,
    }
}
