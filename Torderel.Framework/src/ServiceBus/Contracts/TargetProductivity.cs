using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Data structure to transport information about a target productivity.
    /// </summary>
    [DataContract (Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class TargetProductivity : Productivity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetProductivity"/> class.
        /// </summary>
        /// <param name="programNumber">The program number.</param>
        public TargetProductivity(string programNumber)
        {
            // Only the program number is set; all other Productivity members keep their defaults.
            this.ProgramNumber = programNumber;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetProductivity"/> class.
        /// </summary>
        /// <param name="programNumber">The program number.</param>
        /// <param name="assessmentYear">The assessment year.</param>
        public TargetProductivity(string programNumber, int assessmentYear) : this(programNumber)
        {
            // The chained constructor sets ProgramNumber first, then the assessment year.
            this.AssessmentYear = assessmentYear;
        }
    }
}
