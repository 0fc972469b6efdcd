namespace Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface
{
  /// <summary>A page of the application settings: takes over its changed values on Commit.</summary>
  public interface IAnwendungsSettingsWorkItem
  {
    bool DataHasChanged { get; }

    void Commit();
  }
}
