using System.Runtime.InteropServices;
using System.Text;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// Native bindings of the Dimitra starter (VC14 build).
    /// </summary>
    public static class DimitraVc14
    {
        /// <summary>
        /// Every entry point is a decorated stdcall name whose suffix counts argument bytes at four
        /// per argument. For example, AddDatapath@28 is the handle plus six strings, 7 × 4 = 28,
        /// and AddDatapath2@36 is 9 × 4 = 36. Adding or dropping a parameter on the managed side
        /// therefore needs a matching export with a matching suffix. This form of decoration
        /// belongs to 32-bit builds, so the calling process must run as 32-bit to load this file.
        /// Every binding after CreateInstance takes the int it returns as its first argument.
        /// </summary>
        private const string StarterDll = ".\\DVDtStarter3U.dll";

        /// <summary>
        /// Creates a new starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_CreateInstance@4", CharSet = CharSet.Unicode)]
        public static extern int CreateInstance(int reserved);

        /// <summary>
        /// Destroys a starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_DestroyInstance@4", CharSet = CharSet.Unicode)]
        public static extern void DestroyInstance(int handle);

        /// <summary>
        /// Runs the starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_Run@4", CharSet = CharSet.Unicode)]
        public static extern int Run(int handle);

        /// <summary>
        /// Gets the log path of the starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_GetLogPath@12", CharSet = CharSet.Unicode)]
        public static extern int GetLogPath(int handle, StringBuilder logPath, int sizeLogPath);

        /// <summary>
        /// Adds a datapath to the starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_AddDatapath@28", CharSet = CharSet.Unicode)]
        public static extern void AddDataPath(int handle, string compId, string compVersion, string dataPath, string category, string conditionValue, string xmlFile);

        /// <summary>
        /// Adds a datapath with data component version to the starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_AddDatapath2@36", CharSet = CharSet.Unicode)]
        public static extern void AddDataPathVersion(int handle, string compId, string compVersion, string dataCompId, string dataCompVersion, string dataPath, string category, string conditionValue, string xmlFile);

        /// <summary>
        /// Sets title, log path and prog id of the starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_SetOptions@16", CharSet = CharSet.Unicode)]
        public static extern void SetOptions(int handle, string title, string logPath, string progId);

        /// <summary>
        /// Sets the window options of the starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_SetOptions2@12", CharSet = CharSet.Unicode)]
        public static extern void SetOptionsWindows(int handle, int minimizeWindow, int doNotDisableWindow);

        /// <summary>
        /// Sets the info text of the starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_SetOptions3@8", CharSet = CharSet.Unicode)]
        public static extern void SetOptionsInfoText(int handle, string title);

        /// <summary>
        /// Enables or disables cancelling of the starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_SetOptions4@8", CharSet = CharSet.Unicode)]
        public static extern void SetOptionsDisableCancel(int handle, int disablecancel);
    }

    /// <summary>
    /// Native bindings of the Dimitra starter (VC9 build).
    /// </summary>
    public static class DimitraVc9
    {
        /// <summary>
        /// This is the same file name with the same entry points as DimitraVc14, so the class a
        /// caller picks does not change which file or exports are bound. CharSet.Unicode marshals
        /// every string as UTF-16, so the exports must take wide-character strings. In GetLogPath,
        /// sizeLogPath tells the export how much room the passed StringBuilder offers for the
        /// returned path.
        /// </summary>
        private const string StarterDll = ".\\DVDtStarter3U.dll";

        /// <summary>
        /// Creates a new starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_CreateInstance@4", CharSet = CharSet.Unicode)]
        public static extern int CreateInstance(int reserved);

        /// <summary>
        /// Destroys a starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_DestroyInstance@4", CharSet = CharSet.Unicode)]
        public static extern void DestroyInstance(int handle);

        /// <summary>
        /// Runs the starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_Run@4", CharSet = CharSet.Unicode)]
        public static extern int Run(int handle);

        /// <summary>
        /// Gets the log path of the starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_GetLogPath@12", CharSet = CharSet.Unicode)]
        public static extern int GetLogPath(int handle, StringBuilder logPath, int sizeLogPath);

        /// <summary>
        /// Adds a datapath to the starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_AddDatapath@28", CharSet = CharSet.Unicode)]
        public static extern void AddDataPath(int handle, string compId, string compVersion, string dataPath, string category, string conditionValue, string xmlFile);

        /// <summary>
        /// Adds a datapath with data component version to the starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_AddDatapath2@36", CharSet = CharSet.Unicode)]
        public static extern void AddDataPathVersion(int handle, string compId, string compVersion, string dataCompId, string dataCompVersion, string dataPath, string category, string conditionValue, string xmlFile);

        /// <summary>
        /// Sets title, log path and prog id of the starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_SetOptions@16", CharSet = CharSet.Unicode)]
        public static extern void SetOptions(int handle, string title, string logPath, string progId);

        /// <summary>
        /// Sets the window options of the starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_SetOptions2@12", CharSet = CharSet.Unicode)]
        public static extern void SetOptionsWindows(int handle, int minimizeWindow, int doNotDisableWindow);

        /// <summary>
        /// Sets the info text of the starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_SetOptions3@8", CharSet = CharSet.Unicode)]
        public static extern void SetOptionsInfoText(int handle, string title);

        /// <summary>
        /// Enables or disables cancelling of the starter instance.
        /// </summary>
        [DllImport(StarterDll, EntryPoint = "_DVDtStarterC_SetOptions4@8", CharSet = CharSet.Unicode)]
        public static extern void SetOptionsDisableCancel(int handle, int disablecancel);
    }
}
