namespace Torderel.Raltevan.Interface
{
  public interface IEinstellungsService
  {
    dynamic GetAllDaten(params dynamic[] args);
  }
  public interface IRaltevanWaitDialogManager
  {
    dynamic CreateWaitDialogInOwnThread(params dynamic[] args);
  }
  public enum RaltevanProgressStyle
  {
    Endless,
    Marquee
  }
}
