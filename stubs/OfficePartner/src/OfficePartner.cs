// Stand-in for the office program (TORDEREL) on the other side of the CTI type library: it
// registers its ITorderelCtiNotification object in the running object table under its class ID,
// records every call the connector reports (and gives new calls their SyncID, the id of its call
// record), and reaches the connector's BuddyAdapter through the same table to dial
// (ITorderelCtiControl.Dial) or ask for a call (ITorderelCtiHistory.GetCallData).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Torderel.Cti.Buddylib;

namespace OfficePartner
{
    /// <summary>One call as the office program was told of it.</summary>
    public class ReceivedCall
    {
        public string Method { get; set; } = "";
        public CallData Data { get; set; } = new CallData();

        public override string ToString()
        {
            return Method + ": CallID=" + Data.CallID + " SyncID=" + Data.SyncID + " Number=" + Data.CalledNumber + " Adressat=" + Data.AdressatenId + " (" + Data.Adressatenname + ", " + Data.DataSource + ") Direction=" + Data.Direction + " State=" + Data.CallState + " Note=" + Data.Note;
        }
    }

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class OfficePartnerNotification : ITorderelCtiNotification, IDisposable
    {
        /// <summary>Class ID under which the connector looks for the office program (BL.ClsIDDATEV).</summary>
        public static readonly Guid ClsIdOffice = new Guid("A299D197-E7C3-43E2-8ACC-C608FC2A7806");
        /// <summary>Class ID of the connector's BuddyAdapter (BL.ClsIDBuddy).</summary>
        public static readonly Guid ClsIdBuddy = new Guid("D8CA0C15-8585-494A-93DF-07D706629793");

        [DllImport("oleaut32.dll", EntryPoint = "GetActiveObject", ExactSpelling = true)]
        private static extern uint GetActiveObject(ref Guid ClsId, IntPtr reserved, [MarshalAs(UnmanagedType.IUnknown)] out object pprot);
        [DllImport("oleaut32.dll", EntryPoint = "RegisterActiveObject", ExactSpelling = true)]
        private static extern uint RegisterActiveObject([MarshalAs(UnmanagedType.IUnknown)] object pIUnknown, ref Guid refclsid, uint flags, out uint pdwRegister);
        [DllImport("oleaut32.dll", EntryPoint = "RevokeActiveObject", ExactSpelling = true)]
        private static extern uint RevokeActiveObject(uint pdwRegister, IntPtr reserved);

        private uint mRegistration;

        public List<ReceivedCall> Received { get; } = new List<ReceivedCall>();
        public event Action<ReceivedCall>? OnReceived;

        public void Register()
        {
            Guid clsId = ClsIdOffice;
            uint hr = RegisterActiveObject(this, ref clsId, 0, out mRegistration);
            if (hr != 0)
                throw new COMException("RegisterActiveObject failed", unchecked((int)hr));
        }

        public void Dispose()
        {
            if (mRegistration != 0)
                RevokeActiveObject(mRegistration, IntPtr.Zero);
            mRegistration = 0;
        }

        public void NewCall(object pCallData)
        {
            ITorderelCtiData data = (ITorderelCtiData)pCallData;
            // The office program keeps a call record for each new call; its id goes back as SyncID.
            if (string.IsNullOrEmpty(data.SyncID))
                data.SyncID = Guid.NewGuid().ToString();
            Record("NewCall", data);
        }

        public void NewJournal(object pCallData) { Record("NewJournal", (ITorderelCtiData)pCallData); }
        public void CallStateChanged(object pCallData) { Record("CallStateChanged", (ITorderelCtiData)pCallData); }
        public void CallAdressatChanged(object pCallData) { Record("CallAdressatChanged", (ITorderelCtiData)pCallData); }

        private void Record(string aMethod, ITorderelCtiData aData)
        {
            ReceivedCall call = new ReceivedCall { Method = aMethod, Data = Copy(aData) };
            lock (Received) Received.Add(call);
            OnReceived?.Invoke(call);
        }

        public static CallData Copy(ITorderelCtiData aData)
        {
            return new CallData
            {
                CallID = aData.CallID, CalledNumber = aData.CalledNumber, AdressatenId = aData.AdressatenId, Adressatenname = aData.Adressatenname,
                Begin = aData.Begin, End = aData.End, Direction = aData.Direction, CallState = aData.CallState, Note = aData.Note, SyncID = aData.SyncID, DataSource = aData.DataSource
            };
        }

        /// <summary>The connector's BuddyAdapter from the running object table, or null.</summary>
        public static object? FindConnector()
        {
            Guid clsId = ClsIdBuddy;
            return GetActiveObject(ref clsId, IntPtr.Zero, out object adapter) == 0 ? adapter : null;
        }

        /// <summary>Click-to-dial: asks the connector to dial aCallData.CalledNumber.</summary>
        public static void Dial(CallData aCallData)
        {
            ITorderelCtiControl control = FindConnector() as ITorderelCtiControl ?? throw new InvalidOperationException("The CTI connector is not running.");
            control.Dial(aCallData);
        }

        /// <summary>Hang-up: tells the connector to drop the call aCallId.</summary>
        public static void Drop(string aCallId)
        {
            ITorderelCtiControl control = FindConnector() as ITorderelCtiControl ?? throw new InvalidOperationException("The CTI connector is not running.");
            control.Drop(new CallData { CallID = aCallId });
        }

        /// <summary>Asks the connector for the call aCallId; the answer fills the returned object.</summary>
        public static CallData GetCallData(string aCallId)
        {
            ITorderelCtiHistory history = FindConnector() as ITorderelCtiHistory ?? throw new InvalidOperationException("The CTI connector is not running.");
            CallData data = new CallData { CallID = aCallId };
            history.GetCallData(data);
            return data;
        }
    }
}
