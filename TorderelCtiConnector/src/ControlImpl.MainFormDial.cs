using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Torderel.Cti.Buddylib;
using Torderel.Cti.CTI_Script.Writer.Interface;
using Torderel.Models;

namespace Torderel
{
	/// <summary>
	/// Dialogmethoden der Kit/AddrClick-Funktionalität
	/// </summary>
	internal class ControlImpl : IDisposable
  {
    BL m_bl;
    List<CallTableData> locRufliste;
		public event EventHandler<TorderelCallDataEventArgs> OnMakeCall;


		/// <summary>
		/// der Konstruktor
		/// </summary>
		/// <param name="bl">Verweis auf Grundklasse</param>
		internal ControlImpl(BL bl)
    {
      m_bl = bl;
      locRufliste = new List<CallTableData>();
    }

    /// <summary>
    /// aus Kit/AddrClick wird Wählroutine aufgerufen
    /// </summary>
    /// <param name="objCallData">Beschreibung des Stakkabrufs</param>
    internal void OnDial(ITorderelCtiData objCallData)
    {
      // The passed call data is not used. The request goes to the main form's click-to-dial
      // handler, so BL.form must be set.
      this.m_bl.form.MainForm.OnContextMenue_ClickToDial();
    }
    /// <summary>
    /// aus Kit/AddrClick wird Abbruch der Wählroutine aufgerufen
    /// </summary>
    /// <param name="objCallData">Beschreibung des Stakkabrufs</param>
    internal void OnDrop(ITorderelCtiData objCallData)
    {
      // Same as OnDial: the data is ignored and the main form's hang-up handler runs.
      this.m_bl.form.MainForm.OnContextMenue_Hangup();
    }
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
        this.locRufliste.Clear();
        this.locRufliste = null;
        this.m_bl = null;
      }
    }//Dispose

    #endregion
  }
}
