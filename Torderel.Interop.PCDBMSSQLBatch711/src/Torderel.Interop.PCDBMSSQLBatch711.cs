namespace Torderel.Interop.PCDBMSSQLBatch711 {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// Receives callbacks from the source object's connection point. Each instance serves one
    /// subscription, so only one of its delegate fields is ever set. Callbacks for the other events
    /// reach this instance too and are dropped by the null checks.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IRecordsetNotify_SinkHelper : IRecordsetNotify {
        
        /// <summary>
        /// These delegate fields are public so the event provider in this namespace can assign them
        /// after Advise. A field left null means this helper ignores that event.
        /// </summary>
        public IRecordsetNotify_BeginRecordsetEventHandler m_BeginRecordsetDelegate;
        
        public IRecordsetNotify_EndRecordsetEventHandler m_EndRecordsetDelegate;
        
        public IRecordsetNotify_FetchFieldsEventHandler m_FetchFieldsDelegate;
        
        public IRecordsetNotify_BeforeFetchBLOBEventHandler m_BeforeFetchBLOBDelegate;
        
        public IRecordsetNotify_AfterFetchBLOBEventHandler m_AfterFetchBLOBDelegate;
        
        public IRecordsetNotify_AfterFetchRowEventHandler m_AfterFetchRowDelegate;
        
        public IRecordsetNotify_BeforeFetchRowEventHandler m_BeforeFetchRowDelegate;
        
        /// <summary>
        /// Holds the connection-point cookie returned by Advise. Unadvise needs this exact value,
        /// so it must not change after it is assigned.
        /// </summary>
        public int m_dwCookie;
        
        public void BeginRecordset(int recordset) {
            if ((this.m_BeginRecordsetDelegate != null)) {
                this.m_BeginRecordsetDelegate(recordset);
            }
        }
        
        public void EndRecordset(int recordset, int status) {
            if ((this.m_EndRecordsetDelegate != null)) {
                this.m_EndRecordsetDelegate(recordset, status);
            }
        }
        
        public void FetchFields(int recordset, Array fields) {
            if ((this.m_FetchFieldsDelegate != null)) {
                this.m_FetchFieldsDelegate(recordset, fields);
            }
        }
        
        /// <summary>
        /// The cancel flag is passed by reference. Whatever the handler writes to it goes back to
        /// the caller of BeforeFetchBLOB.
        /// </summary>
        public void BeforeFetchBLOB(int recordset, int row, string fieldName, int fieldIndex, ref bool cancel) {
            if ((this.m_BeforeFetchBLOBDelegate != null)) {
                this.m_BeforeFetchBLOBDelegate(recordset, row, fieldName, fieldIndex, ref cancel);
            }
        }
        
        public void AfterFetchBLOB(int recordset, int row, string fieldName, int fieldIndex, Array data) {
            if ((this.m_AfterFetchBLOBDelegate != null)) {
                this.m_AfterFetchBLOBDelegate(recordset, row, fieldName, fieldIndex, data);
            }
        }
        
        public void AfterFetchRow(int recordset, int row, Array values) {
            if ((this.m_AfterFetchRowDelegate != null)) {
                this.m_AfterFetchRowDelegate(recordset, row, values);
            }
        }
        
        /// <summary>
        /// The cancel flag is passed by reference so the handler's choice reaches the caller of
        /// BeforeFetchRow.
        /// </summary>
        public void BeforeFetchRow(int recordset, int row, ref bool cancel) {
            if ((this.m_BeforeFetchRowDelegate != null)) {
                this.m_BeforeFetchRowDelegate(recordset, row, ref cancel);
            }
        }
        
        /// <summary>
        /// Starts with cookie 0 and no delegates. The subscribing code sets the cookie and exactly
        /// one delegate.
        /// </summary>
        internal IRecordsetNotify_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_BeginRecordsetDelegate = null;
            this.m_EndRecordsetDelegate = null;
            this.m_FetchFieldsDelegate = null;
            this.m_BeforeFetchBLOBDelegate = null;
            this.m_AfterFetchBLOBDelegate = null;
            this.m_AfterFetchRowDelegate = null;
            this.m_BeforeFetchRowDelegate = null;
        }
    }
    
    internal sealed partial class IRecordsetNotify_EventProvider : IRecordsetNotify_Event, IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Binds lazily to the source's connection point for this event interface, identified by
        /// the GUID built from the bytes below. It also starts a fresh helper list. This runs on
        /// the first add and again after the last remove has released the connection point.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            Guid tmp = new System.Guid(new System.Byte[] {
                        11,
                        15,
                        239,
                        5,
                        241,
                        213,
                        172,
                        67,
                        150,
                        130,
                        239,
                        232,
                        57,
                        160,
                        238,
                        192});
            // The connection point found here is kept until the last helper is removed.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            this.m_ConnectionPoint = pCP;
            // A new, empty list is created each time the connection is re-established. The list
            // and the connection point are either both set or both null.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Every add creates a new helper and a separate Advise, even when the same delegate is
        /// added again. N adds of one handler give N callbacks per event.
        /// </summary>
        public void add_BeginRecordset(IRecordsetNotify_BeginRecordsetEventHandler value) {
            // Locking on this instance keeps adds and removes from interleaving their changes to
            // the connection point and the helper list.
            System.Threading.Monitor.Enter(this);
            try {
                // A null connection point means nothing is subscribed yet, or the last subscriber
                // was removed. Either way, Init must run before Advise.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IRecordsetNotify_SinkHelper helper = new IRecordsetNotify_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper is recorded. If Advise throws, the list is left
                // unchanged and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is stored before the delegate is set. A callback that arrives in this
                // window sees a null delegate and does nothing.
                helper.m_dwCookie = cookie;
                helper.m_BeginRecordsetDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one subscription: the first helper whose delegate for this event equals the
        /// given one. If the same handler was added twice, one remove takes away only one of them.
        /// </summary>
        public void remove_BeginRecordset(IRecordsetNotify_BeginRecordsetEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // The list is null when nothing was ever added or when everything has been
                // removed. In that case this remove does nothing.
                if ((this.m_aEventSinkHelpers != null)) {
                    // count is taken before removal and is not updated inside the loop. This is
                    // safe because the loop breaks right after the one RemoveAt.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        IRecordsetNotify_SinkHelper helper = ((IRecordsetNotify_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Delegate equality compares target and method. A delegate that is equal
                        // but not the same instance also matches.
                        if (((helper.m_BeginRecordsetDelegate != null) 
                                    && helper.m_BeginRecordsetDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise uses the cookie saved for this helper, so only this
                            // helper's connection is ended.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count still holds the size before removal, so a value of 1 means the
                            // helper just removed was the last one.
                            if ((count <= 1)) {
                                // Once no helper remains, the connection-point reference is
                                // released and both fields are set back to null. The next add then
                                // calls Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after the first match, which also keeps index and count in
                            // step with the shortened list.
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same subscription pattern as BeginRecordset: one new helper and one Advise per call,
        /// with the cookie stored for later Unadvise.
        /// </summary>
        public void add_EndRecordset(IRecordsetNotify_EndRecordsetEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IRecordsetNotify_SinkHelper helper = new IRecordsetNotify_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_EndRecordsetDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose EndRecordset delegate equals the given one. When the last
        /// helper goes, the connection point is released.
        /// </summary>
        public void remove_EndRecordset(IRecordsetNotify_EndRecordsetEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        IRecordsetNotify_SinkHelper helper = ((IRecordsetNotify_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_EndRecordsetDelegate != null) 
                                    && helper.m_EndRecordsetDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as the other adds. Only the FetchFields delegate is set on the new helper.
        /// </summary>
        public void add_FetchFields(IRecordsetNotify_FetchFieldsEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IRecordsetNotify_SinkHelper helper = new IRecordsetNotify_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_FetchFieldsDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only helpers with a FetchFields delegate are matched. Helpers subscribed to other events
        /// are skipped and stay advised.
        /// </summary>
        public void remove_FetchFields(IRecordsetNotify_FetchFieldsEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        IRecordsetNotify_SinkHelper helper = ((IRecordsetNotify_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_FetchFieldsDelegate != null) 
                                    && helper.m_FetchFieldsDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The handler can set the cancel flag. Each advised helper is called separately by the
        /// source.
        /// </summary>
        public void add_BeforeFetchBLOB(IRecordsetNotify_BeforeFetchBLOBEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IRecordsetNotify_SinkHelper helper = new IRecordsetNotify_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforeFetchBLOBDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same removal rule as the other events. The last removal releases the shared connection
        /// point.
        /// </summary>
        public void remove_BeforeFetchBLOB(IRecordsetNotify_BeforeFetchBLOBEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        IRecordsetNotify_SinkHelper helper = ((IRecordsetNotify_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_BeforeFetchBLOBDelegate != null) 
                                    && helper.m_BeforeFetchBLOBDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// One new helper and one Advise per call. Only the AfterFetchBLOB delegate is set.
        /// </summary>
        public void add_AfterFetchBLOB(IRecordsetNotify_AfterFetchBLOBEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IRecordsetNotify_SinkHelper helper = new IRecordsetNotify_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_AfterFetchBLOBDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one matching subscription per call.
        /// </summary>
        public void remove_AfterFetchBLOB(IRecordsetNotify_AfterFetchBLOBEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        IRecordsetNotify_SinkHelper helper = ((IRecordsetNotify_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_AfterFetchBLOBDelegate != null) 
                                    && helper.m_AfterFetchBLOBDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// One new helper and one Advise per call. Only the AfterFetchRow delegate is set.
        /// </summary>
        public void add_AfterFetchRow(IRecordsetNotify_AfterFetchRowEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IRecordsetNotify_SinkHelper helper = new IRecordsetNotify_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_AfterFetchRowDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one matching subscription per call. Emptying the list releases the
        /// connection point.
        /// </summary>
        public void remove_AfterFetchRow(IRecordsetNotify_AfterFetchRowEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        IRecordsetNotify_SinkHelper helper = ((IRecordsetNotify_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_AfterFetchRowDelegate != null) 
                                    && helper.m_AfterFetchRowDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// One new helper and one Advise per call. The handler receives the cancel flag by
        /// reference.
        /// </summary>
        public void add_BeforeFetchRow(IRecordsetNotify_BeforeFetchRowEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IRecordsetNotify_SinkHelper helper = new IRecordsetNotify_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforeFetchRowDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one matching subscription per call. Emptying the list releases the
        /// connection point.
        /// </summary>
        public void remove_BeforeFetchRow(IRecordsetNotify_BeforeFetchRowEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        IRecordsetNotify_SinkHelper helper = ((IRecordsetNotify_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_BeforeFetchRowDelegate != null) 
                                    && helper.m_BeforeFetchRowDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only stores the container. No connection point is looked up until the first add.
        /// </summary>
        public IRecordsetNotify_EventProvider(object container) : 
                base() {
            // The cast throws InvalidCastException if the object passed in does not implement
            // IConnectionPointContainer.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs this class's Finalize logic directly. It then suppresses the finalizer so that
        /// logic does not run a second time from the garbage collector.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink for the batch event interface. Each instance serves one subscription, and callbacks for
    /// events it was not subscribed for fall through the null checks.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IMSSQLBatchEvents_SinkHelper : _IMSSQLBatchEvents {
        
        /// <summary>
        /// Public so the provider can set the delegate after Advise. A null field means this helper
        /// ignores that event.
        /// </summary>
        public _IMSSQLBatchEvents_StartBatchEventHandler m_StartBatchDelegate;
        
        public _IMSSQLBatchEvents_EndBatchEventHandler m_EndBatchDelegate;
        
        public _IMSSQLBatchEvents_ReConnectEventHandler m_ReConnectDelegate;
        
        public _IMSSQLBatchEvents_GoExecutedEventHandler m_GoExecutedDelegate;
        
        /// <summary>
        /// The cookie returned by Advise. Unadvise needs this value to end exactly this helper's
        /// connection.
        /// </summary>
        public int m_dwCookie;
        
        public void StartBatch(string bstrServername, string bstrDatabasename) {
            if ((this.m_StartBatchDelegate != null)) {
                this.m_StartBatchDelegate(bstrServername, bstrDatabasename);
            }
        }
        
        public void EndBatch(string bstrServername, string bstrDatabasename) {
            if ((this.m_EndBatchDelegate != null)) {
                this.m_EndBatchDelegate(bstrServername, bstrDatabasename);
            }
        }
        
        /// <summary>
        /// Passes all three strings to the handler exactly as received.
        /// </summary>
        public void ReConnect(string bstrServername, string bstrDatabasename, string bstrNewPassword) {
            if ((this.m_ReConnectDelegate != null)) {
                this.m_ReConnectDelegate(bstrServername, bstrDatabasename, bstrNewPassword);
            }
        }
        
        /// <summary>
        /// The cancel status is passed by reference. A value written by the handler goes back to
        /// the caller of GoExecuted.
        /// </summary>
        public void GoExecuted(int lSpidNumber, int lRecordsAffected, string bstrLastSql, ref MSSQLBAT_CANCEL peCancelStatus) {
            if ((this.m_GoExecutedDelegate != null)) {
                this.m_GoExecutedDelegate(lSpidNumber, lRecordsAffected, bstrLastSql, ref peCancelStatus);
            }
        }
        
        /// <summary>
        /// Starts with cookie 0 and no delegates. The subscribing code sets the cookie and one
        /// delegate.
        /// </summary>
        internal _IMSSQLBatchEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_StartBatchDelegate = null;
            this.m_EndBatchDelegate = null;
            this.m_ReConnectDelegate = null;
            this.m_GoExecutedDelegate = null;
        }
    }
    
    internal sealed partial class _IMSSQLBatchEvents_EventProvider : _IMSSQLBatchEvents_Event, IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Binds lazily to the batch event connection point, identified by the GUID built from the
        /// bytes below. It also starts a fresh helper list. This runs on the first add and again
        /// after the last remove.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            Guid tmp = new System.Guid(new System.Byte[] {
                        95,
                        239,
                        49,
                        89,
                        213,
                        202,
                        7,
                        75,
                        156,
                        51,
                        154,
                        206,
                        249,
                        177,
                        80,
                        225});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            this.m_ConnectionPoint = pCP;
            // The list and the connection point are created together and cleared together.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Every add advises a new helper, so adding the same handler twice gives two callbacks per
        /// event.
        /// </summary>
        public void add_StartBatch(_IMSSQLBatchEvents_StartBatchEventHandler value) {
            // Locking on this instance serialises changes to the connection point and the helper
            // list.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IMSSQLBatchEvents_SinkHelper helper = new _IMSSQLBatchEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the helper is not recorded and the lock is still released by
                // the finally block.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Set after the cookie. A callback that arrives before this point finds a null
                // delegate and is skipped.
                helper.m_StartBatchDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose StartBatch delegate equals the given one. The count read
        /// before removal tells whether that helper was the last.
        /// </summary>
        public void remove_StartBatch(_IMSSQLBatchEvents_StartBatchEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // The list is null when nothing is subscribed, so the remove does nothing.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        _IMSSQLBatchEvents_SinkHelper helper = ((_IMSSQLBatchEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_StartBatchDelegate != null) 
                                    && helper.m_StartBatchDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // A count of 1 before removal means the list is now empty, so the
                            // connection point is released and set to null for the next Init.
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after one match. Other equal subscriptions stay advised.
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as StartBatch, with only the EndBatch delegate set.
        /// </summary>
        public void add_EndBatch(_IMSSQLBatchEvents_EndBatchEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IMSSQLBatchEvents_SinkHelper helper = new _IMSSQLBatchEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_EndBatchDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one matching EndBatch subscription. The last removal releases the
        /// connection point.
        /// </summary>
        public void remove_EndBatch(_IMSSQLBatchEvents_EndBatchEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        _IMSSQLBatchEvents_SinkHelper helper = ((_IMSSQLBatchEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_EndBatchDelegate != null) 
                                    && helper.m_EndBatchDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as StartBatch, with only the ReConnect delegate set.
        /// </summary>
        public void add_ReConnect(_IMSSQLBatchEvents_ReConnectEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IMSSQLBatchEvents_SinkHelper helper = new _IMSSQLBatchEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ReConnectDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one matching ReConnect subscription per call.
        /// </summary>
        public void remove_ReConnect(_IMSSQLBatchEvents_ReConnectEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        _IMSSQLBatchEvents_SinkHelper helper = ((_IMSSQLBatchEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_ReConnectDelegate != null) 
                                    && helper.m_ReConnectDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as StartBatch. The handler receives the cancel status by reference.
        /// </summary>
        public void add_GoExecuted(_IMSSQLBatchEvents_GoExecutedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IMSSQLBatchEvents_SinkHelper helper = new _IMSSQLBatchEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_GoExecutedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one matching GoExecuted subscription per call. Emptying the list
        /// releases the connection point.
        /// </summary>
        public void remove_GoExecuted(_IMSSQLBatchEvents_GoExecutedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        _IMSSQLBatchEvents_SinkHelper helper = ((_IMSSQLBatchEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_GoExecutedDelegate != null) 
                                    && helper.m_GoExecutedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only stores the container. The cast throws InvalidCastException if the object does not
        /// implement IConnectionPointContainer.
        /// </summary>
        public _IMSSQLBatchEvents_EventProvider(object container) : 
                base() {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs this class's Finalize logic, then suppresses the finalizer so that logic runs only
        /// once.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
