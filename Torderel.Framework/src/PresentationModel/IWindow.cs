using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Utility;

namespace Torderel.Framework.PresentationModel
{
    /// <summary>
    /// Provides the possibility to access the members of a window of the underlying implementation.<br/>
    /// Note that this interface is implementation specific. Therefore a user interface bound 
    /// implementation may provide additional members.
    /// </summary>
    public interface IWindow
    {
        /// <summary>
        /// Gets the platform specific <see cref="System.Windows.Forms.Form">window</see> object that was created by a different 
        /// <see cref="IPresentationManager"/> (e.g. a <see cref="Torderel.Framework.PresentationModel.Manager.WindowPresentationManager"/>.
        /// </summary>
        object PlatformObject { get; }
        /// <summary>
        /// Gets whether this <see cref="IWindow"/> is an adapter for an external window
        /// provided by a different <see cref="IPresentationManager"/>, or a native 
        /// implementation which has been created by a <see cref="IWindowPresentationManager"/>.
        /// </summary>
        bool IsAdapter { get; }
    }
}
