using System;
using System.IO;
using System.Text;

namespace Torderel.Framework.Data
{
    public class DimitraConfiguration
    {
        #region DelegateDef

        public delegate void AddDataPathHandler(int handle, string compId, string compVersion, string dataPath, string category, string conditionValue, string xmlFile);
        public delegate void AddDataPathVersionHandler(int handle, string compId, string compVersion, string dataCompId, string dataCompVersion, string dataPath, string category, string conditionValue, string xmlFile);
        public delegate void DestroyInstanceHandle(int handle);
        public delegate int GetLogPathHandler(int handle, StringBuilder logPath, int sizeLogPath);
        public delegate int Handle(int handle);
        public delegate void SetOptionsDisableCancelHandler(int handle, int disablecancel);
        public delegate void SetOptionsHandler(int handle, string title, string logPath, string progId);
        public delegate void SetOptionsInfoTextHandler(int handle, string title);
        public delegate void SetOptionsWindowsHandler(int handle, int minimizeWindow, int doNotDisableWindow);
        #endregion

        public DimitraConfiguration()
        {
            TorderelComponentId = String.Empty;
            CompareVersion = String.Empty;
            DatapathName = String.Empty;
            DataCategory = String.Empty;
            ConditionString = String.Empty;
            XmlFile = String.Empty;
            DataComponentId = String.Empty;
            DataCompareVersion = String.Empty;
            LogPath = String.Empty;
            Caption = String.Empty;

            // Setting UseVc9Runtime here binds every native delegate, so a new instance never has
            // null entry points; it selects the VC9 set by default.
            UseVc9Runtime = true;

            InfoText = String.Empty;
            ErrorCode = DimitraErrorCode.NotStarted;
        }

        /// <summary>
        /// Rebinds all native entry points to one runtime family at once, so a created handle and
        /// the calls made on it never come from different libraries.
        /// </summary>
        private void SetComProgId()
        {
            if (_useVc9Runtime)
            {
                _createInstance = DimitraVc9.CreateInstance;
                _destroyInstance = DimitraVc9.DestroyInstance;
                _run = DimitraVc9.Run;
                _getLogPath = DimitraVc9.GetLogPath;

                _addDataPath = DimitraVc9.AddDataPath;
                // AddDataPathVersion is an auto-property, unlike its siblings, so it is assigned
                // through the property rather than a backing field.
                AddDataPathVersion = DimitraVc9.AddDataPathVersion;

                _setOptions = DimitraVc9.SetOptions;
                _setOptionsWindows = DimitraVc9.SetOptionsWindows;
                _setOptionsInfoText = DimitraVc9.SetOptionsInfoText;
                _setOptionsDisableCancel = DimitraVc9.SetOptionsDisableCancel;
            }
            else
            {
                _createInstance = DimitraVc14.CreateInstance;
                _destroyInstance = DimitraVc14.DestroyInstance;
                _run = DimitraVc14.Run;
                _getLogPath = DimitraVc14.GetLogPath;

                _addDataPath = DimitraVc14.AddDataPath;
                AddDataPathVersion = DimitraVc14.AddDataPathVersion;

                _setOptions = DimitraVc14.SetOptions;
                _setOptionsWindows = DimitraVc14.SetOptionsWindows;
                _setOptionsInfoText = DimitraVc14.SetOptionsInfoText;
                _setOptionsDisableCancel = DimitraVc14.SetOptionsDisableCancel;
            }
        }

        /// <summary>
        /// These delegates stay null until SetComProgId runs, which the constructor guarantees by
        /// setting UseVc9Runtime.
        /// </summary>
        private Handle _createInstance;
        private string _logPath;
        private DestroyInstanceHandle _destroyInstance;
        private Handle _run;
        private GetLogPathHandler _getLogPath;
        private AddDataPathHandler _addDataPath;
        private SetOptionsHandler _setOptions;
        private bool _useVc9Runtime;
        private SetOptionsWindowsHandler _setOptionsWindows;
        private SetOptionsInfoTextHandler _setOptionsInfoText;
        private SetOptionsDisableCancelHandler _setOptionsDisableCancel;

        /// <summary>
        /// Create dimitra instance
        /// </summary>
        public Handle CreateInstance
        {
            get
            {
                return _createInstance;
            }
        }

        public SetOptionsWindowsHandler SetOptionsWindows
        {
            get
            {
                return _setOptionsWindows;
            }
        }

        public SetOptionsInfoTextHandler SetOptionsInfoText
        {
            get
            {
                return _setOptionsInfoText;
            }
        }

        public SetOptionsDisableCancelHandler SetOptionsDisableCancel
        {
            get
            {
                return _setOptionsDisableCancel;
            }
        }
        public SetOptionsHandler SetOptions
        {
            get { return _setOptions; }
        }
        public AddDataPathVersionHandler AddDataPathVersion { get; private set; }

        public AddDataPathHandler AddDataPath
        {
            get { return _addDataPath; }
        }
        public GetLogPathHandler GetLogPath
        {
            get { return _getLogPath; }
        }
        public Handle Run
        {
            get { return _run; }
        }
        public DestroyInstanceHandle DestroyInstance
        {
            get { return _destroyInstance; }
        }

        public DimitraErrorCode ErrorCode { get; set; }

        public string TorderelComponentId { get; set; }
        public string CompareVersion { get; set; }
        public string DatapathName { get; set; }
        public string DataCategory { get; set; }
        public string ConditionString { get; set; }
        public string XmlFile { get; set; }

        public string DataComponentId { get; set; }
        public string DataCompareVersion { get; set; }


        public string LogPath
        {
            get
            {
                return _logPath;
            }
            set
            {

                _logPath = value;
            }
        }

        public string LogViewerLogPath
        {
            // Throws if LogPath is set to null, because Path.Combine rejects a null part; with the
            // constructor's empty LogPath it yields just "Starterlog.xml".
            get { return Path.Combine(_logPath, "Starterlog.xml"); }
        }
        public string Caption { get; set; }
        public bool DisableCancel { get; set; }
        public string InfoText { get; set; }
        public bool MinimizeWindow { get; set; }
        public bool DontDisableWindow { get; set; }

        /// <summary>
        /// Kept next to ErrorCode so the raw native return value stays available after it is mapped
        /// to a DimitraErrorCode.
        /// </summary>
        public int OriginalReturnCode { get; set; }

        public  bool UseVc9Runtime
        {
            get
            {
                return _useVc9Runtime;
            }
            // Every assignment rebinds all delegates, even to the same value, so delegates read
            // before a switch keep pointing at the old runtime.
            set
            {
                _useVc9Runtime = value;
                SetComProgId();
            }
        }
    }
}
