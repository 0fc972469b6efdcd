using System;

namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for Help
    /// </summary>
    public static class Help
    {
        /// <summary>
        /// Help topic about the active window
        /// </summary>
        public const string ActiveWindow = "Help.ActiveWindow";

        /// <summary>
        /// Group [Hilfe]
        /// </summary>
        public const string Group = "Help.Group";

        /// <summary>
        /// All help topics
        /// </summary>
        public const string HelpThemes = "Help.HelpThemes";

        /// <summary>
        /// Info
        /// </summary>
        public const string Info = "Help.Info";

        /// <summary>
        /// TORDEREL-Forum
        /// </summary>
        [Obsolete("Use Help.ThematicPortal instead")]
        public const string Lexinform = "Help.ThematicPortal";

        /// <summary>
        /// Service
        /// </summary>
        public const string Service = "Help.Service";

        /// <summary>
        /// Service TAN
        /// </summary>
        public const string ServiceTan = "Help.ServiceTan";

        /// <summary>
        /// Legal notice
        /// </summary>
        public const string LegalNotice = "Help.LegalNotice";

        /// <summary>
        /// Training
        /// </summary>
        [Obsolete("No longer to be used according to the TORDEREL help design team")]
        public const string Training = "Help.Training";

        /// <summary>
        /// Training - efficient workflows
        /// </summary>
        public const string TrainingEfficientWorkflows = "Help.TrainingEfficientWorkflows";

        /// <summary>
        /// Training - tutorial program
        /// </summary>
        [Obsolete("No longer to be used according to the TORDEREL help design team")]
        public const string TrainingTutorialProgram = "Help.TrainingTutorialProgram";

        /// <summary>
        /// Training - workshops and workpapers
        /// </summary>
        public const string WorkshopsAndWorkpapers = "Help.WorkshopsAndWorkpapers";

        /// <summary>
        /// News (program)
        /// </summary>
        public const string NewsProgram = "Help.NewsProgram";

        /// <summary>
        /// News (online)
        /// </summary>
        public const string NewsOnline = "Help.NewsOnline";

        /// <summary>
        /// Configuration istructions
        /// </summary>
        public const string Configuration = "Help.Configuration";

        /// <summary>
        /// Demos
        /// </summary>
        [Obsolete("No longer to be used according to the TORDEREL help design team")]
        public const string Demos = "Help.Demos";

        /// <summary>
        /// Information database
        /// </summary>
        public const string InformationDatabase = "Help.InformationDatabase";

        /// <summary>
        /// Thematic Portal
        /// </summary>
        public const string ThematicPortal = "Help.ThematicPortal";

        /// <summary>
        /// Where to find
        /// </summary>
        public const string WhereToFind = "Help.WhereToFind";

        /// <summary>
        /// Availability of the data center
        /// </summary>
        public const string AvailabilityRZ = "Help.AvailabilityRZ";
    }
}
