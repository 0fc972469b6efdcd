using System;
using System.Runtime.InteropServices;

namespace Torderel.Cti.Buddylib
{
    /// <summary>
    /// One call as the connector and the office program exchange it. The office program fills
    /// SyncID in place on NewCall; GetCallData fills the whole object in place.
    /// </summary>
    [ComVisible(true)]
    public interface ITorderelCtiData
    {
        string CallID { get; set; }
        string CalledNumber { get; set; }
        string AdressatenId { get; set; }
        string Adressatenname { get; set; }
        DateTime Begin { get; set; }
        DateTime End { get; set; }
        ENUM_DIRECTION Direction { get; set; }
        ENUM_CALLSTATE CallState { get; set; }
        string Note { get; set; }
        string SyncID { get; set; }
        string DataSource { get; set; }
    }

    /// <summary>
    /// The creatable call data object of the type library.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class CallData : ITorderelCtiData
    {
        public string CallID { get; set; } = "";
        public string CalledNumber { get; set; } = "";
        public string AdressatenId { get; set; } = "";
        public string Adressatenname { get; set; } = "";
        public DateTime Begin { get; set; }
        public DateTime End { get; set; }
        public ENUM_DIRECTION Direction { get; set; }
        public ENUM_CALLSTATE CallState { get; set; }
        public string Note { get; set; } = "";
        public string SyncID { get; set; } = "";
        public string DataSource { get; set; } = "";
    }

    /// <summary>
    /// Implemented by the connector (BuddyAdapter): the office program asks it to dial or hang up.
    /// Arguments are ITorderelCtiData objects passed as VARIANT.
    /// </summary>
    [ComVisible(true)]
    public interface ITorderelCtiControl
    {
        void Dial(object pCallData);
        void Drop(object pCallData);
    }

    /// <summary>
    /// Implemented by the connector (BuddyAdapter): the office program asks for a logged call.
    /// </summary>
    [ComVisible(true)]
    public interface ITorderelCtiHistory
    {
        void GetCallData(object pCallData);
    }

    /// <summary>
    /// Implemented by the office program, found in the running object table under its class ID;
    /// the connector reports calls to it.
    /// </summary>
    [ComVisible(true)]
    public interface ITorderelCtiNotification
    {
        void NewCall(object pCallData);
        void NewJournal(object pCallData);
        void CallStateChanged(object pCallData);
        void CallAdressatChanged(object pCallData);
    }
}
