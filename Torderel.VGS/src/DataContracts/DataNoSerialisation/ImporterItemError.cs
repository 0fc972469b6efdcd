using System;
using System.Collections.Generic;
using Torderel.VGS.Data;

namespace Torderel.VGS.DataContracts.DataNoSerialisation
{
    /// <summary>
    /// Collects import problems for one item; not XML-serialized.
    /// </summary>
    public class ImporterItemError
    {
        public ProcessErrorType ProcessErrorType { get; set; }
        public SecurityErrorType SecurityErrorType { get; set; }
        public void AddLinkError(LinkError linkError)
        {
            LinkErrors.Add(linkError);
        }

        /// <summary>
        /// Getter only, so entries come in through AddLinkError and the list is never null.
        /// </summary>
        public List<LinkError> LinkErrors { get; } = new List<LinkError>();
    }

    public class LinkError
    {
        public LinkErrorType LinkErrorType { get; set; }
        public ICallingFunction CallingFunction { get; set; }
        public string ErrorDescription { get; set; }
    }

    public enum LinkErrorType
    {
        None,
        Security,
        Other,
        LinkedFileNotFound
    }

    public enum ProcessErrorType
    {
        None,
        Locked,
        Opened,
        InWork,
        Security,
        Link,
        Other,
        Released,

        // Names the import uses for the same errors.
        ProcessLocked = Locked,
        ProcessIsAlreadyInEdit = Opened,
        NoRightsForEditing = Security,
        WithError = Link,
        Error = Other
    }

    /// <summary>
    /// Flags, but None is 0, LockedShowing 1 and LockedEditing 2, so the two lock values can be
    /// combined as 3.
    /// </summary>
    [Flags]
    public enum SecurityErrorType
    {
        None,
        LockedShowing,
        LockedEditing,
        Released = 4,
        Show = LockedShowing,
        Edit = LockedEditing
    }

}
