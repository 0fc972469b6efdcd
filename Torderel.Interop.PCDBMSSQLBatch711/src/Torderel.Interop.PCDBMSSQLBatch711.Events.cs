/*
 * Declares the COM interop surface for a batch object and its recordset notifications. The coclass
 * interfaces pair the batch's method interface with its .NET event interface, so `new
 * CMSSQLBatch()` gives one object with both methods and events. A handler added to an event
 * interface goes through the provider's explicit accessor into that provider's add_ or remove_
 * method. Each provider keeps a connection point and a list of sink helpers, each helper holding
 * an advise cookie. Finalize walks that list under the provider's monitor, unadvises every cookie
 * and then releases the connection point.
 */
namespace Torderel.Interop.PCDBMSSQLBatch711 {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    // Coclass interfaces, the batch event interface, the event interfaces with their delegates
    // and the event accessors of the event providers, in the form the type-library importer gives
    // them.

    [ComImport()]
    [Guid("80ED3C36-A41E-4B5B-9AC0-E56C4153DED5")]
    [CoClass(typeof(CMSSQLBatchClass))]
    public interface CMSSQLBatch : IMSSQLBatch2, _IMSSQLBatchEvents_Event {
    }

    /// <summary>
    /// The CoClass attribute lets C# code write `new CMSSQLBatchCreator()` and get a
    /// CMSSQLBatchCreatorClass instance, but this interface adds no events.
    /// </summary>
    [ComImport()]
    [Guid("C38DBAB4-C644-4C3E-B8AD-075EED7CEF6B")]
    [CoClass(typeof(CMSSQLBatchCreatorClass))]
    public interface CMSSQLBatchCreator : IMSSQLBatchCreator {
    }

    /// <summary>
    /// Dispatch-only source interface of the batch object; its connection point is the one the
    /// event provider finds by this GUID.
    /// </summary>
    [ComImport()]
    [Guid("5931EF5F-CAD5-4B07-9C33-9ACEF9B150E1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IMSSQLBatchEvents {
        /// <summary>
        /// The source object calls these members through IDispatch by DispId, not by name or order,
        /// so changing a DispId breaks delivery of that event.
        /// </summary>
        [DispId(1)]
        void StartBatch([In()] [MarshalAs(UnmanagedType.BStr)] string bstrServername, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrDatabasename);

        [DispId(2)]
        void EndBatch([In()] [MarshalAs(UnmanagedType.BStr)] string bstrServername, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrDatabasename);

        [DispId(3)]
        void ReConnect([In()] [MarshalAs(UnmanagedType.BStr)] string bstrServername, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrDatabasename, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrNewPassword);

        /// <summary>
        /// peCancelStatus is in/out, so a MSSQLBAT_CANCEL value that the handler writes is
        /// marshaled back to the source when the call returns.
        /// </summary>
        [DispId(4)]
        void GoExecuted([In()] int lSpidNumber, [In()] int lRecordsAffected, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrLastSql, [In()] [Out()] ref MSSQLBAT_CANCEL peCancelStatus);
    }

    /// <summary>
    /// These delegates are hidden from COM and repeat the source methods' parameters and BStr
    /// marshaling, so the values arrive as .NET strings.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IMSSQLBatchEvents_StartBatchEventHandler([In()] [MarshalAs(UnmanagedType.BStr)] string bstrServername, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrDatabasename);

    [ComVisible(false)]
    public delegate void _IMSSQLBatchEvents_EndBatchEventHandler([In()] [MarshalAs(UnmanagedType.BStr)] string bstrServername, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrDatabasename);

    [ComVisible(false)]
    public delegate void _IMSSQLBatchEvents_ReConnectEventHandler([In()] [MarshalAs(UnmanagedType.BStr)] string bstrServername, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrDatabasename, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrNewPassword);

    /// <summary>
    /// The runtime reads this attribute when a .NET client hooks one of these events on the COM
    /// object, and it creates _IMSSQLBatchEvents_EventProvider to connect to the _IMSSQLBatchEvents
    /// source.
    /// </summary>
    [ComEventInterface(typeof(_IMSSQLBatchEvents), typeof(_IMSSQLBatchEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IMSSQLBatchEvents_Event {
        event _IMSSQLBatchEvents_StartBatchEventHandler StartBatch;
        event _IMSSQLBatchEvents_EndBatchEventHandler EndBatch;
        event _IMSSQLBatchEvents_ReConnectEventHandler ReConnect;
        event _IMSSQLBatchEvents_GoExecutedEventHandler GoExecuted;
    }

    /// <summary>
    /// The same arrangement for recordset notifications: IRecordsetNotify is the source interface
    /// and IRecordsetNotify_EventProvider connects to it.
    /// </summary>
    [ComEventInterface(typeof(IRecordsetNotify), typeof(IRecordsetNotify_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface IRecordsetNotify_Event {
        event IRecordsetNotify_BeginRecordsetEventHandler BeginRecordset;
        event IRecordsetNotify_EndRecordsetEventHandler EndRecordset;
        event IRecordsetNotify_FetchFieldsEventHandler FetchFields;
        event IRecordsetNotify_BeforeFetchBLOBEventHandler BeforeFetchBLOB;
        event IRecordsetNotify_AfterFetchBLOBEventHandler AfterFetchBLOB;
        event IRecordsetNotify_AfterFetchRowEventHandler AfterFetchRow;
        event IRecordsetNotify_BeforeFetchRowEventHandler BeforeFetchRow;
    }

    internal sealed partial class _IMSSQLBatchEvents_EventProvider {
        /// <summary>
        /// Explicit implementation, so the event is reached only through _IMSSQLBatchEvents_Event,
        /// and the accessor just forwards the handler to add_StartBatch or remove_StartBatch.
        /// </summary>
        event _IMSSQLBatchEvents_StartBatchEventHandler _IMSSQLBatchEvents_Event.StartBatch {
            add { this.add_StartBatch(value); }
            remove { this.remove_StartBatch(value); }
        }

        event _IMSSQLBatchEvents_EndBatchEventHandler _IMSSQLBatchEvents_Event.EndBatch {
            add { this.add_EndBatch(value); }
            remove { this.remove_EndBatch(value); }
        }

        event _IMSSQLBatchEvents_ReConnectEventHandler _IMSSQLBatchEvents_Event.ReConnect {
            add { this.add_ReConnect(value); }
            remove { this.remove_ReConnect(value); }
        }

        event _IMSSQLBatchEvents_GoExecutedEventHandler _IMSSQLBatchEvents_Event.GoExecuted {
            add { this.add_GoExecuted(value); }
            remove { this.remove_GoExecuted(value); }
        }

        /// <summary>
        /// Unadvises every helper still connected and releases the connection point.
        /// </summary>
        public void Finalize() {
            // The monitor on the provider is held for the whole teardown so the helper list and
            // connection point don't change mid-loop, and Exit in finally releases it even if
            // Unadvise throws.
            System.Threading.Monitor.Enter(this);
            try {
                // A null connection point means there is nothing to tear down, so a second
                // Finalize call does nothing.
                if ((this.m_ConnectionPoint != null)) {
                    foreach (_IMSSQLBatchEvents_SinkHelper helper in this.m_aEventSinkHelpers) {
                        // The cookie stored in each helper identifies that helper's advise on the
                        // connection point. If Unadvise throws, the empty catch ends the teardown,
                        // so later helpers stay advised and neither field is cleared.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // Releasing the connection point drops the runtime wrapper's reference, and
                    // nulling both fields makes later calls take the null branch.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            catch (Exception) {
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }

    internal sealed partial class IRecordsetNotify_EventProvider {
        /// <summary>
        /// Each recordset event forwards to its matching add_ or remove_ method on this provider,
        /// in the same way as the batch events.
        /// </summary>
        event IRecordsetNotify_BeginRecordsetEventHandler IRecordsetNotify_Event.BeginRecordset {
            add { this.add_BeginRecordset(value); }
            remove { this.remove_BeginRecordset(value); }
        }

        event IRecordsetNotify_EndRecordsetEventHandler IRecordsetNotify_Event.EndRecordset {
            add { this.add_EndRecordset(value); }
            remove { this.remove_EndRecordset(value); }
        }

        event IRecordsetNotify_FetchFieldsEventHandler IRecordsetNotify_Event.FetchFields {
            add { this.add_FetchFields(value); }
            remove { this.remove_FetchFields(value); }
        }

        event IRecordsetNotify_BeforeFetchBLOBEventHandler IRecordsetNotify_Event.BeforeFetchBLOB {
            add { this.add_BeforeFetchBLOB(value); }
            remove { this.remove_BeforeFetchBLOB(value); }
        }

        event IRecordsetNotify_AfterFetchBLOBEventHandler IRecordsetNotify_Event.AfterFetchBLOB {
            add { this.add_AfterFetchBLOB(value); }
            remove { this.remove_AfterFetchBLOB(value); }
        }

        event IRecordsetNotify_AfterFetchRowEventHandler IRecordsetNotify_Event.AfterFetchRow {
            add { this.add_AfterFetchRow(value); }
            remove { this.remove_AfterFetchRow(value); }
        }

        event IRecordsetNotify_BeforeFetchRowEventHandler IRecordsetNotify_Event.BeforeFetchRow {
            add { this.add_BeforeFetchRow(value); }
            remove { this.remove_BeforeFetchRow(value); }
        }

        /// <summary>
        /// Unadvises every helper still connected and releases the connection point.
        /// </summary>
        public void Finalize() {
            // This uses the same locking as the batch provider's Finalize, so the helper list
            // isn't changed during teardown.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint != null)) {
                    // Each IRecordsetNotify_SinkHelper's cookie is unadvised in list order. An
                    // exception stops the loop, leaving the remaining helpers advised.
                    foreach (IRecordsetNotify_SinkHelper helper in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // This runs only after every cookie has been unadvised, and then the fields
                    // are cleared so that repeat calls do nothing.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            catch (Exception) {
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
