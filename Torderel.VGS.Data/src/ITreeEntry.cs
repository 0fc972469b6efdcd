namespace Torderel.VGS.Data
{
  public interface ITreeEntry
  {
    /// <summary>
    /// Gets or sets the tree entry ID.
    /// </summary>
    /// <value>The tree entry ID.</value>
    int TreeEntryID { get; set; }

    /// <summary>
    /// Gets or sets the process ID.
    /// </summary>
    /// <value>The process ID.</value>
    int? ProcessID { get; set; }

    string ProcessUniqueID { get; set; }

    /// <summary>
    /// Gets or sets the process version released.
    /// </summary>
    /// <value>The process version released.</value>
    int? ProcessVersionReleased { get; set; }

    /// <summary>
    /// Gets or sets the process version in work.
    /// </summary>
    /// <value>The process version in work.</value>
    int? ProcessVersionInWork { get; set; }

    /// <summary>
    /// Gets or sets the name of the tree entry.
    /// </summary>
    /// <value>The name of the tree entry.</value>
    string TreeEntryName { get; set; }

    /// <summary>
    /// Gets or sets the tree entry unique ID
    /// </summary>
    /// <value>The tree entry unique ID.</value>
    string TreeEntryUniqueID { get; set; }

    /// <summary>
    /// Gets or sets the tree entry parent ID.
    /// </summary>
    /// <value>The tree entry parent ID.</value>
    int? TreeEntryParentID { get; set; }

    /// <summary>
    /// Gets or sets the tree entry parent unique ID.
    /// </summary>
    /// <value>The tree entry parent unique ID.</value>
    string TreeEntryParentUniqueID { get; set; }

    /// <summary>
    /// Previous and next links give sibling order within the same parent, both as an ID and as a
    /// unique ID.
    /// </summary>
    int? TreeEntryPrevID { get; set; }

    string TreeEntryPrevUniqueID { get; set; }

    int? TreeEntryNextID { get; set; }

    string TreeEntryNextUniqueID { get; set; }

    /// <summary>
    /// Only a getter, so an implementation works out the folder flag rather than having it set from
    /// outside.
    /// </summary>
    int TreeEntryFolderKZ { get; }

    int TreeEntryVisibleKZ { get; set; }

    int HasInstances { get; set; }

    string TreeModifyAction { get; set; }

    /// <summary>
    /// Only a getter; set TreeCallingFunction instead.
    /// </summary>
    int TreeEntryCallingFunctionKZ { get; }

    ICallingFunction TreeCallingFunction { get; set; }

    string MitarbeiterIdentifier { get; set; }

    int MitarbeiterNummer { get; set; }

    string MitarbeiterName { get; set; }

    int TreeLockEditKZ { get; set; }

    int TreeLockShowKZ { get; set; }

    /// <summary>
    /// Read-only flags, meant to follow from whether the parent, next and previous links are set.
    /// </summary>
    bool HasParent{ get;		}

    bool HasSuccessor{get;		}

    bool HasPredecessor{get;		}
  }
}
