namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for Information about working 
    /// <para>Number of steps at StatusProgressBar is counting down (100...0), because of plugs in Windows Mobil</para>
    /// <para>ProgressBar must start with 0% if work item is running and count up (0...100), because of plugs in Windows Mobil</para>
    /// </summary>
    public static class Feedback
    {
        /// <summary>
        /// Feedback about a work proccing at Statusbar 
        /// </summary>
        public const string StatusbarWorking = "Feedback.StatusbarWorking";

        /// <summary>
        /// Feedback about backgroundprocess working at Statusbar 
        /// </summary>
        public const string StatusbarBackgroundProcess = "Feedback.StatusbarBackgroundProcess";

        /// <summary>
        /// Feedback about a work proccing at a Panel 
        /// </summary>
        public const string PanelWorking = "Feedback.PanelWorking";

        /// <summary>
        /// Feedback about a work proccing at a Modal Dialog 
        /// </summary>
        public const string ModalDialogWorking = "Feedback.ModalDialogWorking";
    }
}
