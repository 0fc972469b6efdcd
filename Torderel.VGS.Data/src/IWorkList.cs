namespace Torderel.VGS.Data
{
  using System.Collections;
  
  using Torderel.VGS.Core;
    
  public interface IWorkList
  {
    /// <summary>
    /// Untyped ArrayList of per-user lists, so readers must cast.
    /// </summary>
    ArrayList UserWorkListArray {get;}
  }
}
