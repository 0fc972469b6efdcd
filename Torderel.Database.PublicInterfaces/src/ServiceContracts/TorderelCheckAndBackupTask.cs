namespace Torderel.Database.PublicInterfaces.ServiceContracts
{

    public class TorderelCheckAndBackupTask
    {
        public string Summary { get; set; }
        public string Name { get; set; }

        public string Path { get; set; }

        public int ActiveTriggers { get; set; }

        public TriggerType Trigger { get; set; }
        public System.DateTime TriggerStartTime { get; set; }

        #region Trigger Monday,...,Sunday
        /// <summary>
        /// Each weekday has its own flag, so any combination of days can be set; nothing in this
        /// class checks them against Trigger.
        /// </summary>
        public bool Monday { get; set; }

        public bool Tuesday { get; set; }

        public bool Wednesday { get; set; }

        public bool Thursday { get; set; }

        public bool Friday { get; set; }

        public bool Saturday { get; set; }

        public bool Sunday { get; set; }
        #endregion
    }
}
