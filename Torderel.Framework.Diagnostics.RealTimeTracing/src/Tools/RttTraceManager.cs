using System;
using System.IO;


namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Helper for traces
    /// </summary>
    public static class RttTraceManager
    {
        private static OPCodeNameCollection opCodes = new OPCodeNameCollection();

        /// <summary>
        /// The collection of available <see cref="OPCodeName"/> member specifications
        /// </summary>
        public static OPCodeNameCollection OpCodes => opCodes;

        private static int processIdToMonitor = 0;

        /// <summary>
        /// The tracing processId
        /// </summary>
        public static int ProcessIdToMonitor => processIdToMonitor;

        /// <summary>
        /// The initialization method
        /// </summary>
        /// <param name="processId">Id of the process which shall be traced</param>
        /// <param name="opCodeDefinitionFile">Path to xml file with the trace codes, optional</param>
        public static void Initialize(int processId, string? opCodeDefinitionFile = null)
        {
            // An empty path makes ParseOpcodeFile fall back to opcodes.xml in the current
            // directory.
            string file = string.Empty;

            if (!string.IsNullOrEmpty(opCodeDefinitionFile))
            {
                file = Path.GetFullPath(opCodeDefinitionFile);
                if (!File.Exists(file))
                {
                    throw new ParameterException(Properties.Resources.OPCodeFileNotFound, opCodeDefinitionFile);
                }
            }
            // The process id is stored before parsing, so it stays set even if reading the file
            // throws.
            processIdToMonitor = processId;
            ParseOpcodeFile(file);
        }

        /// <summary>
        /// To create a MmrbContext which is being filled with TraceEvents
        /// </summary>
        /// <param name="whitelist">The OpCode filters which will be permitted</param>
        /// <returns>The MmrbContext</returns>
        public static MmrbContext CreateContext(OPCodeFilterCollection whitelist)
        {
            TraceEvent.Trace(OPCode.General.Event, "Begin CreateContext");
            MmrbContext context = new MmrbContext(new TraceFilter(null, whitelist, null), opCodes)
            {
                Capturing = true
            };
            TraceEvent.Trace(OPCode.General.Event, "End CreateContext");
            return context;
        }

        private static void ParseOpcodeFile(string opcodeFile)
        {
            if (string.IsNullOrEmpty(opcodeFile))
            {
                string filePath = Path.Combine(Environment.CurrentDirectory, "opcodes.xml");
                if (!File.Exists(filePath))
                {
                    throw new ParameterException(Properties.Resources.OPCodeFileNotFound, filePath);
                }
                opcodeFile = filePath;
            }

            using (FileStream file = new FileStream(opcodeFile, FileMode.Open, FileAccess.Read))
            {
                // The definitions are replaced only after a successful read. If the read fails,
                // the previous collection stays.
                opCodes = VersionedXmlReader.ReadOPCodes(file);
            }
        }
    }
}
