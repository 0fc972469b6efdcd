using System.Collections.ObjectModel;

namespace Torderel.VGS.Services.Interface
{
    /// <summary>
    /// The WPF form of message display. Each overload adds more explicit arguments.
    /// </summary>
    public interface IWpfMessageManager
    {
        #region Methods

        ReadOnlyCollection<object> Show(string messageId, params object[] parameters);

        ReadOnlyCollection<object> Show(string messageId, string messageText, string caption, string messageBoxButton, string messageBoxImage);

        /// <summary>
        /// mainWindow is an object, so any owner type can be passed without a compile-time check.
        /// </summary>
        ReadOnlyCollection<object> Show(string messageId, string messageText, string caption, string messageBoxButton, string messageBoxImage, object mainWindow);

        ReadOnlyCollection<object> Show(string messageId, string messageText, string caption, string messageBoxButton, string messageBoxImage, object mainWindow, params object[] parameters);

        #endregion Methods
    }
}
