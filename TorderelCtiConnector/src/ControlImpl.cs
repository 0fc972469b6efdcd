using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torderel.Cti.Buddylib;
using Torderel.Models;

namespace Torderel
{
    internal class ControlImpl : IDisposable
    {
        private BL m_bl;

        // CALLBACK-FUNCTION-EVENT (Z.B. FALLS CLASS IN FORM BZW. ANDERER CLASS)
        public event EventHandler<TorderelCallDataEventArgs> OnMakeCall;
        public event AddTableEntryHandler OnNewTableEntry;
        public event OnDialMessageHandler OnDialDisplay;
        public event OnDropMessageHandler OnDropDisplay;
        public event OnDialPropertiesEditHandler OnDialParametersEdit;

        internal ControlImpl(BL bl)
        {
            m_bl = bl;
        }


        /// <summary>
        /// Prepares an outgoing call: new GUID as CallID, offering state, and Begin = End = now,
        /// then raises OnMakeCall.
        /// </summary>
        internal void OnDial(ITorderelCtiData objCallData)
        {
            try
            {
                objCallData.CallID = Guid.NewGuid().ToString();
                objCallData.CallState = Cti.Buddylib.ENUM_CALLSTATE.ENUM_CALLSTATE_OFFERING;
                objCallData.Direction = Cti.Buddylib.ENUM_DIRECTION.ENUM_OUT;
                m_bl.dataSource = objCallData.DataSource;
                objCallData.Begin = DateTime.Now;
                // Begin and End start equal, so strEnd shows the start time until a real end is
                // set.
                objCallData.End = objCallData.Begin;

                // Daten aus 'Zahlen wählen' bzw. 'Anrufübersicht' behalten
                if (objCallData.Direction == Cti.Buddylib.ENUM_DIRECTION.ENUM_OUT)
                {
                    m_bl.callData = new CallData();
                    m_bl.callData.AdressatenId = objCallData.AdressatenId;
                    m_bl.callData.Adressatenname = objCallData.Adressatenname;
                    m_bl.callData.CalledNumber = objCallData.CalledNumber;
                    m_bl.callData.DataSource = objCallData.DataSource;
                    m_bl.callData.CallID = objCallData.CallID;
                    m_bl.callData.SyncID = objCallData.SyncID;
                }

                // Throws when no handler is attached; the empty catch below then swallows the
                // error and the call is silently not placed.
                this.OnMakeCall.Invoke(this, new TorderelCallDataEventArgs { CallData = m_bl.callData });
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Logs a hang-up as a new Drop row built from the existing row of the same CallID,
        /// preferring idle, then disconnected, then connected, then offering.
        /// </summary>
        internal void OnDrop(ITorderelCtiData objCallData)
        {
            try
            {
                // Neuer Tabelleneintrag
                CallTableData callTableData = new CallTableData();

                callTableData.Index = m_bl.CallDataCount;
                // Index comes from a running counter, not from the table position, so it stays
                // unique even if rows are removed.
                m_bl.CallDataCount++;

                string callID = objCallData.CallID;
                IEnumerable<CallTableData> idle = m_bl.TableData.Where(i => i.CallID == callID).Where(i => i.CallState == Cti.Buddylib.ENUM_CALLSTATE.ENUM_CALLSTATE_IDLE);
                IEnumerable<CallTableData> connect = m_bl.TableData.Where(i => i.CallID == callID).Where(i => i.CallState == Cti.Buddylib.ENUM_CALLSTATE.ENUM_CALLSTATE_CONNECTED);
                IEnumerable<CallTableData> disconnect = m_bl.TableData.Where(i => i.CallID == callID).Where(i => i.CallState == Cti.Buddylib.ENUM_CALLSTATE.ENUM_CALLSTATE_DISCONNECTED);
                IEnumerable<CallTableData> offering = m_bl.TableData.Where(i => i.CallID == callID).Where(i => i.CallState == Cti.Buddylib.ENUM_CALLSTATE.ENUM_CALLSTATE_OFFERING);

                CallTableData selelectedCallTableData;

                // Exactly one match is required; with none or several of a state the next state is
                // tried, and if none fits the row is added without call details.
                if (idle.Count() == 1)
                {
                    callTableData.CallState = Cti.Buddylib.ENUM_CALLSTATE.ENUM_CALLSTATE_IDLE;
                    selelectedCallTableData = idle.First();
                    callTableData.End = selelectedCallTableData.End;
                }
                else
                 if (disconnect.Count() == 1)
                {
                    callTableData.CallState = Cti.Buddylib.ENUM_CALLSTATE.ENUM_CALLSTATE_DISCONNECTED;
                    selelectedCallTableData = disconnect.First();
                    callTableData.End = selelectedCallTableData.End;
                }
                else
                 if (connect.Count() == 1)
                {
                    callTableData.CallState = Cti.Buddylib.ENUM_CALLSTATE.ENUM_CALLSTATE_DISCONNECTED;
                    selelectedCallTableData = connect.First();
                    callTableData.End = DateTime.Now;
                }
                else
                 if (offering.Count() == 1)
                {
                    callTableData.CallState = Cti.Buddylib.ENUM_CALLSTATE.ENUM_CALLSTATE_IDLE;
                    selelectedCallTableData = offering.First();
                    callTableData.End = DateTime.Now;
                }
                else
                {
                    selelectedCallTableData = null;
                }

                callTableData.Action = ActionType.Drop;
                if (selelectedCallTableData != null)
                {
                    callTableData.AdressatenID = selelectedCallTableData.AdressatenID;
                    callTableData.Adressatenname = selelectedCallTableData.Adressatenname;
                    callTableData.Begin = selelectedCallTableData.Begin;
                    callTableData.CalledNumber = selelectedCallTableData.CalledNumber;
                    callTableData.DataSource = selelectedCallTableData.DataSource;
                    callTableData.Direction = selelectedCallTableData.Direction;
                    callTableData.Note = selelectedCallTableData.Note;
                    callTableData.SyncID = selelectedCallTableData.SyncID;
                    callTableData.CallID = selelectedCallTableData.CallID;
                }
                m_bl.TableData.Add(callTableData);

                // The grid and display are updated through the form when a cross-thread invoke is
                // needed; on the UI thread the events are raised directly.
                if (m_bl.form.DGVInvokeRequired())
                {
                    // Passes the index of the row just added.
                    m_bl.form.Invoke(this.OnNewTableEntry, m_bl.TableData.Count-1);
                    m_bl.form.Invoke(this.OnDropDisplay, objCallData);
                }
                else
                {
                    this.OnNewTableEntry?.Invoke(m_bl.TableData.Count - 1);
                    this.OnDropDisplay?.Invoke(objCallData);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Globals.CtiSimName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        //
        // Methods
        //
        ////////////////////////////////////////////////////////////////////////////////////////////////

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_bl = null;
            }
        }
    }
}
