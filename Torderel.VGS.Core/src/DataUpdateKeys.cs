namespace Torderel.VGS.Core
{
    public static class DataUpdateKeys
    {

        /// <summary>
        /// Keys are equal to their own names, so renaming a constant changes the key sent to
        /// listeners.
        /// </summary>
        public const string Activity = nameof(Activity);
        public const string HeadActivity = nameof(HeadActivity);
        public const string Instance = nameof(Instance);
        public const string InstanceDescriptor = nameof(InstanceDescriptor);
        public const string InstanceReload = nameof(InstanceReload);
        public const string NextActivity = nameof(NextActivity);
        public const string NextCheckableActivity = nameof(NextCheckableActivity);
        public const string PrevActivity = nameof(PrevActivity);
        public const string Process = nameof(Process);
        public const string ProcessDescriptor = nameof(ProcessDescriptor);
        public const string Qualifications = nameof(Qualifications);
        public const string ViewTitle = nameof(ViewTitle);
        /// <summary>
        /// Key values must stay unique, because listeners tell updates apart only by these strings.
        /// </summary>
        public const string FindAndSelectNode = nameof(FindAndSelectNode);
        public const string EmployeeData = nameof(EmployeeData);

    }
}
