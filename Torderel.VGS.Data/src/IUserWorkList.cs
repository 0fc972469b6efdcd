namespace Torderel.VGS.Data
{
  using System.Collections;
  
  using Torderel.VGS.Core;
    
  public interface IUserWorkList
  {
    string User{get;}

    /// <summary>
    /// Untyped ArrayList, so readers must cast each item.
    /// </summary>
    ArrayList WorkListItemList{get;}
  }
}
