using Torderel.Cti.Buddylib;
using System;
using System.Resources;
using System.Windows.Forms;

namespace Torderel
{
  /// <summary>
  /// Methoden der Stakkabruffunktionalität
  /// </summary>
  internal class CallImpl : IDisposable
  {
    private BL m_bl;
    private ResourceManager resmanager;
		public event AddTableEntryHandler OnNewTableEntry;

		/// <summary>
		/// Konstruktor 
		/// </summary>
		/// <param name="bl">Referenz auf die Grundklasse</param>
		internal CallImpl(BL bl)
    {
      m_bl = bl;
      resmanager = new ResourceManager(typeof(CtiSimResource));
    }
    /// <summary>
    /// liefert neuen Stakkabruf
    /// </summary>
    /// <param name="objCallData"></param>
    internal void NewCall(CallData objCallData, bool bDisplay)
    {
      System.Object ppunkObject = null;
      uint pdwRegIdentifier = 0;
      //holen des Objekts mit der CLSID
      ROT.GetActiveObject(ref m_bl.ClsIDDATEV, ref pdwRegIdentifier, out ppunkObject);
      if (ppunkObject != null)
      {
        try
        {
          ITorderelCtiNotification AppPhone = ppunkObject as ITorderelCtiNotification;
          // An object that is registered but does not implement ITorderelCtiNotification is
          // skipped without a message or a log entry.
          if (AppPhone != null)
          {
            if (m_bl.m_bEnableTrace && objCallData != null)
            {
              string strTemp = String.Empty;
              strTemp = "Current CallData is:\n";
              strTemp = strTemp + "CallID: " + objCallData.CallID + "\n";
              strTemp = strTemp + "AdressatenID: " + objCallData.AdressatenId + "\n";
              strTemp = strTemp + "Adressatenname: " + objCallData.Adressatenname + "\n";
              strTemp = strTemp + "CalledNumber: " + objCallData.CalledNumber + "\n";
              strTemp = strTemp + "Beginn: " + objCallData.Begin.ToString() + "\n";
              strTemp = strTemp + "SyncID: " + objCallData.SyncID + "\n";
              strTemp = strTemp + "Ende: " + objCallData.End.ToString() + "\n";
              MessageBox.Show(strTemp, "CTI Simulator", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Logging happens after NewCall returns, so the entry holds the fields as the partner
            // left them.
            AppPhone.NewCall(objCallData);
            //NewCall ist zurückgelaufen
            if (objCallData != null)
            {
              //Eintrag in TableData ist Kopie des Callbacks vom Telefonie-System
              this.m_bl.AddToTableData(ActionType.NewCall, objCallData);
              // bDisplay is honoured only here. NewJournal and CallAdressatChanged update the grid
              // regardless, and CallStateChanged does not update it at all.
              if (bDisplay)
              {
                if (m_bl.form.DGVInvokeRequired())  // InvokeRequired requires a certain wait state to work.
                {
                  m_bl.form.Invoke(OnNewTableEntry, m_bl.TableData.Count - 1);
                }
                else
                {
                  m_bl.form.AddEntryToTable(m_bl.TableData.Count - 1);
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, "CloudCTI", MessageBoxButtons.OK, MessageBoxIcon.Error);
          // A failed call is still logged. It is then rethrown with throw, which keeps the stack
          // trace, so the caller of BL.NewCall sees the error.
          if (objCallData != null)
          {
            this.m_bl.AddToTableData(ActionType.NewCall, objCallData);
          }
          if (m_bl.m_bEnableTrace)
          {
            // With tracing on, form.FileSave runs before the error trace is offered for saving.
            m_bl.form.FileSave();
            m_bl.SaveErrorMessage(ex);
          }
          throw;
        }
      }
      else
      {
        // If the partner is not registered, the message text comes from the CtiSimResource
        // resources. A plain Exception without a message is then thrown, so BL's caller sees the
        // failure.
        MessageBox.Show(this.resmanager.GetString("ErrorTelefonieNotFound"), "CloudCTI", MessageBoxButtons.OK, MessageBoxIcon.Error);
        throw new Exception();
      }
    }//NewCall
    /// <summary>
    /// liefert neue Journaleinträge
    /// </summary>
    /// <param name="objCallData">COM-Verweis auf ITorderelCtiData</param>
    internal void NewJournal(CallData objCallData, bool bDisplay)
    {
      System.Object ppunkObject = null;
      uint pdwRegIdentifier = 0;
      //holen des Objekts mit der CLSID
      ROT.GetActiveObject(ref m_bl.ClsIDDATEV, ref pdwRegIdentifier, out ppunkObject);
      if (ppunkObject != null)
      {
        try
        {
          ITorderelCtiNotification AppPhone = ppunkObject as ITorderelCtiNotification;
          if (AppPhone != null)
          {
            // The entry is logged only when the partner call returns without an exception.
            AppPhone.NewJournal(objCallData);
            //Eintrag in TableData ist Kopie des Callbacks vom Telefonie-System
            this.m_bl.AddToTableData(ActionType.NewJournal, objCallData);
            if (m_bl.form.DGVInvokeRequired())  // InvokeRequired requires a certain wait state to work.
            {
              m_bl.form.Invoke(OnNewTableEntry, m_bl.TableData.Count - 1);
            }
            else
            {
              m_bl.form.AddEntryToTable(m_bl.TableData.Count - 1);
            }
          }
        }
        catch (Exception ex)
        {
          if (m_bl.m_bEnableTrace)
          {
            m_bl.SaveErrorMessage(ex);
          }
          throw;
        }
      }
      else
      {
        MessageBox.Show(this.resmanager.GetString("ErrorTelefonieNotFound"), "CloudCTI", MessageBoxButtons.OK, MessageBoxIcon.Error);
        throw new Exception();
      }
    }//NewJournal
    /// <summary>
    /// liefert neue Replikationsinformationen
    /// </summary>
    /// <param name="objCallData">COM-Verweis auf ITorderelCtiData</param>
    internal void CallStateChanged(CallData objCallData, bool bDisplay)
    {
      System.Object ppunkObject = null;
      uint pdwRegIdentifier = 0;
      //holen des Objekts mit der CLSID
      ROT.GetActiveObject(ref m_bl.ClsIDDATEV, ref pdwRegIdentifier, out ppunkObject);
      if (ppunkObject != null)
      {
        try
        {
          ITorderelCtiNotification AppPhone = ppunkObject as ITorderelCtiNotification;
          if (AppPhone != null)
          {
            // This entry is logged but not added to the grid.
            AppPhone.CallStateChanged(objCallData);
            //Eintrag in TableData ist Kopie des Callbacks vom Telefonie-System
            this.m_bl.AddToTableData(ActionType.CallStateChanged, objCallData);
          }
        }
        catch (Exception ex)
        {
          if (m_bl.m_bEnableTrace)
          {
            m_bl.SaveErrorMessage(ex);
          }
          throw;
        }
      }
      else
      {
        MessageBox.Show(this.resmanager.GetString("ErrorTelefonieNotFound"), "CloudCTI", MessageBoxButtons.OK, MessageBoxIcon.Error);
        throw new Exception();
      }
    }//CallStateChanged
    /// <summary>
    /// liefert Journal einer Person/Institution für schnelle Nachtelefonie.
    /// </summary>
    /// <param name="objCallData">COM-Verweis auf ITorderelCtiData</param>
    internal void CallAdressatChanged(CallData objCallData, bool bDisplay)
    {
      System.Object ppunkObject = null;
      uint pdwRegIdentifier = 0;
      //holen des Objekts mit der CLSID
      ROT.GetActiveObject(ref m_bl.ClsIDDATEV, ref pdwRegIdentifier, out ppunkObject);
      if (ppunkObject != null)
      {
        try
        {
          ITorderelCtiNotification AppPhone = ppunkObject as ITorderelCtiNotification;
          if (AppPhone != null)
          {
            AppPhone.CallAdressatChanged(objCallData);
            //Eintrag in TableData ist Kopie des Callbacks vom Telefonie-System
            this.m_bl.AddToTableData(ActionType.CallAdressatChanged, objCallData);
            if (m_bl.form.DGVInvokeRequired())  // InvokeRequired requires a certain wait state to work.
            {
              m_bl.form.Invoke(OnNewTableEntry, m_bl.TableData.Count - 1);
            }
            else
            {
              m_bl.form.AddEntryToTable(m_bl.TableData.Count - 1);
            }
          }
        }
        catch (Exception ex)
        {
          if (m_bl.m_bEnableTrace)
          {
            m_bl.SaveErrorMessage(ex);
          }
          throw;
        }
      }
      else
      {
        MessageBox.Show(this.resmanager.GetString("ErrorTelefonieNotFound"), "CloudCTI", MessageBoxButtons.OK, MessageBoxIcon.Error);
        throw new Exception();
      }
    }//CallAdressatChanged

    #region IDisposable Implementierung

    /// <summary>
    /// standardized Dispose Code 
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
    }//Dispose

    /// <summary>
    /// Release Memory of NotDotNetObjects
    /// </summary>
    /// <param name="disposing">only release memory if true</param>
    private void Dispose(bool disposing)
    {
      if (disposing)
      {
        // Dispose managed resources when disposing is true.

        // set references null on all nested objects
        this.m_bl = null;
      }
    }//Dispose

		#endregion
	}
}
