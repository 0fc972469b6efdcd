using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.SparkLines
{
    /// <summary>
    /// Artifact interface of the SparkLine visualizer <see cref="ISparkLineVisualizer"/> for
    /// pushing data from the service side through the crosscut service.
    /// </summary>
    [SuppressMessage(
        "Microsoft.Maintainability",
        "CA1506:AvoidExcessiveClassCoupling",
        Justification = "The coupling is essentially caused by a huge number of forward declarations." +
        "This code doesn't consist of executable statements, but just of a number of type definitions." +
        "Thus, following the general coding styles applicable to assemblies, code constructs ('namespaces')" +
        "containing less than thousand lines of code should not be criticized.")]
    public interface ISparkLineData
    {
        /// <summary>
        /// Gets or sets the color schema of the spark line to be visualizable.
        /// </summary>
        SparkLinePrintLayout PrintLayout { get; set; }

        /// <summary>
        /// Gets or sets the spark line type to be visualizable.
        /// </summary>
        SparkLineTypeReproduced SparkLineType { get; set; }

        /// <summary>
        /// Gets the list of absolute values to be visualizable.
        /// </summary>
        [NotNull]
        IList<double> Values { get; }

        /// <summary>
        /// Gets the list of descriptions to be visualizable.
        /// </summary>
        [NotNull]
        IList<string> Descriptions { get; }

        /// <summary>
        /// Gets a boolean indicating whether the complex spark line type has been assigned.
        /// </summary>
        bool IsComplex { get; }

        /// <summary>
        /// Gets a boolean indicating whether the spark line has been assigned.
        /// </summary>
        bool IsEmpty { get; }

        /// <summary>
        /// Gets a boolean indicating whether the simple spark line type has been assigned.
        /// </summary>
        bool IsSimple { get; }

        /// <summary>
        /// Gets a boolean indicating whether the spark line assigned is valid.
        /// </summary>
        bool IsValid { get; }
    }
}
