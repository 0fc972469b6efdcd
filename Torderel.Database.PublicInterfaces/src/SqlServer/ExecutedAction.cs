using System;

namespace Torderel.Database.PublicInterfaces.SqlServer
{
    /// <summary>
    /// ExecutedAction
    /// </summary>
    public class ExecutedAction
    {
        /// <summary>
        /// physical database path
        /// </summary>
        public string PhysicalDatabasePath { get; set; }
        /// <summary>
        /// actionname
        /// </summary>
        public ActionKind ActionName { get; set; }
        /// <summary>
        /// ActionResult
        /// </summary>
        public ActionResult ActionResult { get; set; }
        /// <summary>
        /// Zeitstempel Start
        /// </summary>
        public DateTime ActionStart { get; set; }
        /// <summary>
        /// Zeitstempel Ende
        /// </summary>
        public DateTime ActionEnd { get; set; }
    }
}
