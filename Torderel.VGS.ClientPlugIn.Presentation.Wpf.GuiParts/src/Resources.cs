using System.Windows.Controls;
using System.Windows.Threading;
using Torderel.Framework.Diagnostics;
using Torderel.VGS.ClientPlugIn.Presentation.Data;
using Torderel.VGS.ClientPlugIn.Presentation.Interface;
using Torderel.VGS.BusinessCore.MainController;
using Torderel.VGS.Data;
using System.Windows;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts
{
  public class Resources
  {
    /// <summary>
    /// Maps a checklist status code to a resource key; any code not listed here, including 7, falls
    /// back to "StatusOffen".
    /// </summary>
    public static string GetStatusResourceName(short status)
    {
      switch (status)
      {
        case 1:
          return "StatusErledigt";
        case 4:
          return "StatusErledigtJa";
        case 5:
          return "StatusErledigtNein";
        case 3:
          return "StatusInBearbeitung";
        case 2:
          return "StatusEntfaellt";
        case 6:
          return "StatusEntfaelltFolge";
        case 8:
          return "StatusIndividuell";
        default:
          return "StatusOffen";
      }
    }

    /// <summary>
    /// Returns the display text for a status code; codes 4, 5 and 8 read their text from the
    /// settings and yield null when einstellungen is null.
    /// </summary>
    public static string GetStatusName(short status, Einstellungen einstellungen)
    {
      switch (status)
      {
        case 1:
          return "Erledigt";
        case 4:
          return einstellungen?.Checkliste.StatusJaText;
        case 5:
          return einstellungen?.Checkliste.StatusNeinText;
        case 3:
          return "In Bearbeitung";
        case 2:
          return "Entfällt";
        case 6:
          return "Entfällt auch zukünftig";
        case 7:
          return "Offen auch zukünftig";
        case 8:
          return einstellungen?.Checkliste.StatusIndividuellText;
        default:
          return "Offen";
      }
    }

    /// <summary>
    /// Processes all UI messages currently in the message queue.
    /// </summary>
    public static void ProcessUiTasks()
    {
      // Create new nested message loop
      DispatcherFrame frame = new DispatcherFrame();

      // Dispatch a callback to the current message queue, when getting called,
      // this callback will end the nested message loop.
      // note that the priority of this callback should be lower than the that of UI event messages.
      Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(delegate (object parameter)
      {
        // Ending the frame makes PushFrame return; because this runs at Background priority,
        // pending work of higher priority is handled first.
        frame.Continue = false;
        return null;
      }), null);

      // pump the nested message loop, the nested message loop will immediately process the messages left inside the message queue.
      Dispatcher.PushFrame(frame);
    }

    /// <summary>
    /// Returns true when the text holds only digits, dots and minus signs in any order, so "1-.2"
    /// passes and an empty string also passes; a null text throws.
    /// </summary>
    public static bool IsNumeric(string text)
    {
      System.Text.RegularExpressions.Regex nonNumericCharacters = new System.Text.RegularExpressions.Regex(@"[^0-9.-]+");
      
      return !nonNumericCharacters.IsMatch(text);
    }

    public static void CallFunction(Arbeitshilfe arbeitshilfe, IWpfController wpfController)
    {
      if (arbeitshilfe != null)
      {
        // A broken link shows a message and stops here, so the controller is never called for it.
        if (arbeitshilfe.IsBroken)
        {
          var Handler = DialogHandler.GetSingleton();
         
          // The open-dialog counter is raised around the modal box and lowered afterwards, so it
          // stays balanced even though MessageBox blocks.
          if (Handler != null) Handler.OpenDialogCount += 1;
          MessageBox.Show("Verknüpfung konnte nicht gefunden werden.\n\n" +
                              "Eventuell wurde die Datei gelöscht/verschoben oder Sie besitzen nicht die Berechtigung auf die Datei zuzugreifen.",
                              "Verknüpfung nicht gefunden");
          if (Handler != null) Handler.OpenDialogCount -= 1;
          return;
        }

        if (wpfController != null)
        {
          // Without a checkpoint there is no activity to pass on, so the call is silently skipped.
          if (arbeitshilfe.Arbeitshilfen?.Checkpunkt != null)
          {
            wpfController.OnCallFunction(arbeitshilfe.Arbeitshilfen.Checkpunkt.ActivityBase, arbeitshilfe.Callfunc);
          }
        }
      }
    }
  }
}
