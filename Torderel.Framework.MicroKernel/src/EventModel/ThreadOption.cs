namespace Torderel.Framework.EventModel
{
    /// <summary>
    /// Decides which thread runs a subscriber: the publisher's own thread, a background thread, or
    /// the UI thread.
    /// </summary>
    public enum ThreadOption
    {
        Publisher,

        Background,

        UserInterface,

        PublisherThread = Publisher,

        OriginalCaller = Publisher,

        Foreground = UserInterface,
    }
}
