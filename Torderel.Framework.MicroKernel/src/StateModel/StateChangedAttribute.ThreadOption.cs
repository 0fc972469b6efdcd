namespace Torderel.Framework.StateModel
{
    using Torderel.Framework.EventModel;

    /// <summary>
    /// The thread option under the name the VVpro presentation sets it by
    /// (<c>[StateChanged(key, ThreadOption = ThreadOption.UserInterface)]</c>).
    /// </summary>
    public partial class StateChangedAttribute
    {
        /// <summary>
        /// Gets or sets the thread the subscriber runs on (same as <see cref="EventSubscriptionAttribute.Thread"/>).
        /// </summary>
        public ThreadOption ThreadOption
        {
            get { return this.Thread; }
            set { this.Thread = value; }
        }
    }
}
