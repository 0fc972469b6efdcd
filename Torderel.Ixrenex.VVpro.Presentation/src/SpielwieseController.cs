namespace Torderel.Ixrenex.VVpro.Presentation
{
    using Torderel.Framework.PresentationModel;

    /// <summary>
    /// Adds no members of its own; everything it does comes from the Controller base class.
    /// </summary>
    public sealed class SpielwieseController : Controller
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SpielwieseController"/> class.
        /// </summary>
        public SpielwieseController()
        { }

        #endregion Constructor
    }
}
