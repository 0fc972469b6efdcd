using System.Collections.Generic;
using Torderel.ConfigDB.DataAccess;
using Torderel.ConfigDB.Helpers;


namespace Torderel.ConfigDB.DataStorage
{
  /// <summary>
  /// Case-insensitive map of typed low-level accessors.
  /// </summary>
  internal class DictIgnoreCaseILowLevelAccessDataTyped : DictIgnoreCaseGeneric<ILowLevelAccessDataTyped>
  {

    public DictIgnoreCaseILowLevelAccessDataTyped(
      Dictionary<string, ILowLevelAccessDataTyped> initial)

    {
      // Each entry goes through AddInstance, so the base class rules apply to every key.
      foreach (var item in initial)
        this.AddInstance(item.Key, item.Value);
    }
  }
}
