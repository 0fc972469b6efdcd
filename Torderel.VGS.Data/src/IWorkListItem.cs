namespace Torderel.VGS.Data
{
  using Torderel.VGS.ServiceContracts;
  using Torderel.VGS.Core;

  public interface IWorkListItem
  {
    int InstanceID {get;set;}

    /// <summary>
    /// Read-only, so only the activity state can be changed from outside.
    /// </summary>
    Torderel.VGS.Data.IActivityBase ActualActivity {get;}
    
    ActivityStateKey ActivityState {get;set;}
  }
}
