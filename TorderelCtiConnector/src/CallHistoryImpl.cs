using Torderel.Cti.Buddylib;
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;

namespace Torderel
{
	/// <summary>
	/// Methoden der Anruflistenfunktionalität
	/// </summary>
	internal class CallHistoryImpl : IDisposable
	{
		private BL m_bl;
		public event AddTableEntryHandler OnNewTableEntry;
		/// <summary>
		/// Konstruktor 
		/// </summary>
		/// <param name="bl">Referenz auf die Grundklasse</param>
		internal CallHistoryImpl(BL bl)
		{
			m_bl = bl;
		}
		/// <summary>
		/// Fragt nach einem vorhandenen Eintrag im Journal, der einer eingehegenden externen Nummer zugeordnet werden kann
		/// </summary>
		/// <param name="objCallData"></param>
		internal void OnGetCallData(ITorderelCtiData objCallData)
		{
			//gibt es diese CallId in der Liste TableData?

			string CallID = objCallData.CallID;
			// Earlier GetCallData entries are excluded, so an answer is built from logged call
			// events and never from a previous answer. Last takes the most recent matching event.
			IEnumerable<CallTableData> matches = from bl in m_bl.TableData
																					 where (bl.CallID == CallID && bl.Action != ActionType.GetCallData)
																					 select bl;
			if (matches.Any())
			{
				CallTableData locTableData = matches.Last();

				// The caller's object is filled in place. With an unknown CallID it is left
				// unchanged and only a message is shown.
				objCallData.AdressatenId = locTableData.AdressatenID;
				objCallData.Adressatenname = locTableData.Adressatenname;
				objCallData.Begin = locTableData.Begin;
				objCallData.CalledNumber = locTableData.CalledNumber;
				objCallData.CallState = locTableData.CallState;
				objCallData.DataSource = locTableData.DataSource;
				objCallData.Direction = locTableData.Direction;
				objCallData.End = locTableData.End;
				objCallData.Note = locTableData.Note;
				objCallData.SyncID = locTableData.SyncID;

				//Eintrag in TableData ist Kopie des Callbacks vom Telefonie-System
				this.m_bl.AddToTableData(ActionType.GetCallData, objCallData);

				// The grid is updated only when a form is set and this runs off the UI thread. On the
				// UI thread the entry is logged but not added to the grid here.
				if (this.m_bl.form != null && this.m_bl.form.DGVInvokeRequired())  // InvokeRequired requires a certain wait state to work.
				{
					m_bl.form.Invoke(this.OnNewTableEntry, m_bl.TableData.Count - 1);
				}
			}
			else
			{
				MessageBox.Show("Bei GetCallData wurde eine unbekannte CallID übergeben.", "CloudCTI", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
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
		protected virtual void Dispose(bool disposing)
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
