namespace Torderel.VGS.ClientPlugIn.Presentation.Interface
{
    /// <summary>
    /// Interface eines ValidationControl.
    /// </summary>
    public interface IControlValidation
    {
        /// <summary>
        /// HasError-Flag.
        /// </summary>
        bool HasError { get; }
    }
}
