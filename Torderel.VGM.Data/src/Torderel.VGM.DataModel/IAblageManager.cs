namespace Torderel.VGM.DataModel
{
    /// <summary>The template manager's filing service (registered by AblageManager).</summary>
    public interface IAblageManager
    {
    }
}
