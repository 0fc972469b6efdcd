using System.Collections.Generic;
using System.Collections.ObjectModel;

using Torderel.Framework.Messages;
using Torderel.VGS.Core;

namespace Torderel.VGS.Services.Interface
{
    /// <summary>
    /// Shows messages and dialogs to the user. Each Show overload returns the user's answers as a
    /// read-only collection.
    /// </summary>
    public interface IVgsMessageManager
    {
        #region Methods

        ReadOnlyCollection<object> Show(IMessageObject messageObject);

        /// <summary>
        /// The parameters are passed on to the message given by messageId.
        /// </summary>
        ReadOnlyCollection<object> Show(string messageId, params object[] parameters);

        /// <summary>
        /// Returns nothing, so no answer from the user reaches the caller.
        /// </summary>
        void ShowInformation(string messageId, params object[] parameters);

        /// <summary>
        /// Button and image are passed as strings, not enum values, so an unknown name only shows
        /// up when the message is built.
        /// </summary>
        ReadOnlyCollection<object> Show(string messageId, string messageText, string caption, string messageBoxButton, string messageBoxImage, object mainWindow, params object[] parameters);

        /// <summary>
        /// Same as the overload above, except that useWpf chooses the display technology.
        /// </summary>
        ReadOnlyCollection<object> Show(string messageId, string messageText, string caption, string messageBoxButton, string messageBoxImage, bool useWpf, object mainWindow, params object[] parameters);

        /// <summary>
        /// Opens the view named by smartPartKey, such as a ViewKeys constant. The returned
        /// dictionary carries the values from the dialog back to the caller.
        /// </summary>
        IDictionary<DialogParameterKeys, string> ShowDialog(string smartPartKey, IDictionary<DialogParameterKeys, string> dialogParameters);

        #endregion Methods
    }
}
