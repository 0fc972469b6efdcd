namespace Torderel.VGS.ClientPlugIn.Presentation.Interface
{
    /// <summary>
    /// Interface eines ChecklisteWindow.
    /// </summary>
    public interface IChecklisteWindow
    {
        /// <summary>
        /// EditbarVisibilityChanging-Flag
        /// </summary>
        bool EditbarVisibilityChanging { get; set; }
    }
}
