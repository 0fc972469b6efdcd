namespace Torderel.VGS.Data
{
  using System.Collections;
  using System.Collections.Generic;
  using Torderel.VGS.Core;

  /// <summary>
  /// The whole tree is saved as one XML text, and reading is filtered by TreeFilter and VtID.
  /// </summary>
  [WriteProcedureName("TORDEREL.p_p_chl_Save_Vorlagentree")]
  [WriteProcedureParameter("XMLText", System.Data.SqlDbType.NText, VGSParameterKeys.XmlTextString)]
  [ReadProcedureName("TORDEREL.p_p_chl_Select_Vorlagentree")]
  [ReadProcedureParameter("TreeFilter", System.Data.SqlDbType.NVarChar, VGSParameterKeys.TreeFilterString)]
  [ReadProcedureParameter("VtID", System.Data.SqlDbType.Int, VGSParameterKeys.VtIDString)]
  [ActiveDataPathContainer]
  public interface ITreeEntryList : IList<ITreeEntry>
  {
    ITreeEntry GetParent(ITreeEntry treeEntry);

    /// <summary>
    /// Returns a list of the same type, so parent chains can use the same navigation.
    /// </summary>
    ITreeEntryList GetParents(ITreeEntry treeEntry);

    /// <summary>
    /// Looks up entries by unique ID, not by numeric ID.
    /// </summary>
    ITreeEntry GetTreeEntry(string treeEntryUniqueId);

    ITreeEntry GetNextSibling(ITreeEntry treeEntry);

    ITreeEntry GetPreviousSibling(ITreeEntry treeEntry);
  }
}
