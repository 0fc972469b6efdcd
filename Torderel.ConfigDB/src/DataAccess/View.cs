using Torderel.ConfigDB.Datatypes;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// One routing rule that maps a source key pattern to a target key pattern, a target stream
    /// name and an access type.
    /// </summary>
    internal class View
    {
        internal string ViewName { get; private set; }
        internal DatatypeSourceKeyPathWildCard SourcePathPattern { get; private set; }
        internal DatatypeTargetKeyPathWildCard TargetPathPattern { get; private set; }
        internal DatatypeTargetStreamName TargetStreamName { get; private set; }
        public LowLevelAccessType AccessType { get; private set; }

        public View(string viewName, string patternSourcePath, string patternTargetPath, string targetStreamName, LowLevelAccessType accessType)
        {
            ViewName = viewName;
            // The patterns are parsed once here, so every lookup reuses the parsed form.
            SourcePathPattern = new DatatypeSourceKeyPathWildCard(patternSourcePath);
            TargetPathPattern = new DatatypeTargetKeyPathWildCard(patternTargetPath);
            TargetStreamName = new DatatypeTargetStreamName(targetStreamName);
            AccessType = accessType;
        }

        public override string ToString()
        {
            // The view name is returned so that diagnostics show which rule matched.
            return ViewName;
        }
    }
}
