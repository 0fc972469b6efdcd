namespace Torderel.VGS.Data
{
  using Torderel.VGS.Core;
    
  public interface IValueList
  {
    /// <summary>
    /// A key and its display value.
    /// </summary>
    string Key{get;set;}

    string Value{get;set;}    
  }
}
