namespace Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface {
  public interface IAnwendungsSettingsWorkItem
  {

  }
}
