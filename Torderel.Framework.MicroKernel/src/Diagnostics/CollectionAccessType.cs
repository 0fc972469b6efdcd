using System;

namespace Torderel.Framework.Diagnostics
{
  /// <summary>
  /// Describe the way <see cref="SourcePart"/> is used inside the annotated method.
  /// </summary>
  [Flags]
  public enum CollectionAccessType
  {
    /// <summary>
    /// Method does not use (or does not use directly) the collection contents.
    /// </summary>
    None = 0,

    /// <summary>
    /// Method only reads (but does not modify) the collection.
    /// </summary>
    Read = 1,

    /// <summary>
    /// Method does modifies the contents of collection (e.g. Dictionary.Add or Collection.Clear), 
    /// but does not modify the collection itself (e.g. change the reference)
    /// </summary>
    ModifyExistingContent = 2,

    /// <summary>
    /// Method can change the collection itself (e.g. Collection = <see langword="null"/>)
    /// </summary>
    UpdatedContent = 6
    // combination flag
  }
}
