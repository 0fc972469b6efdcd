/*
 * Contract for a UI element that can be asked whether it supports an Edit function and then told
 * to run it; WpfController exposes the same pair of calls and passes them on to EditController.
 */
using Torderel.VGS.Core;

namespace Torderel.VGS.BusinessCore.MainController.Interfaces
{
    public interface IUiElementEdit
    {
        /// <summary>
        /// Prüft ob diese UiElementEdit eine bestimmte Edit-Funktion ausführen kann
        /// </summary>
        /// <param name="edit">Edit-Funktion</param>
        bool CanExecuteEditFunction(Edit edit);


        /// <summary>
        /// Führt die angegebene Edit-Funktion in dieser UiElementEdit aus
        /// </summary>
        /// <param name="edit">auszuführende Edit-Funktion</param>
        void ExecuteEditFunction(Edit edit);
    }
}
