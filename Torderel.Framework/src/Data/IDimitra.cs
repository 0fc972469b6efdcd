using Torderel.Framework.MicroKernel;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// Runs the data conversion tool (Dimitra) over a data path: the conversion instructions come
    /// from <see cref="XmlFile"/> and apply when <see cref="ConditionString"/> holds; see
    /// <see cref="DimitraConfiguration"/> for the native entry points.
    /// </summary>
    [ServiceRegistration]
    public interface IDimitra
    {
        string Caption { get; set; }

        string InfoText { get; set; }

        string TorderelComponentId { get; set; }

        /// <summary>The version the data is converted to.</summary>
        string CompareVersion { get; set; }

        string DataCategory { get; set; }

        string DatapathName { get; set; }

        string XmlFile { get; set; }

        bool DisableCancel { get; set; }

        /// <summary>The folder of the log; empty for no log file.</summary>
        string LogPath { get; set; }

        bool UseVC9Runtime { get; set; }

        string ConditionString { get; set; }

        /// <summary>
        /// Runs the conversion and shows the log afterwards when it failed.
        /// </summary>
        DimitraErrorCode ExecuteWithLogFileViewer();
    }
}
