using System.Drawing;

namespace Torderel.Framework.PresentationModel
{
    /// <summary>
    /// Describes a <see cref="PresentationModel.IPresentation"/>, which contains some extended features.
    /// </summary>
    public interface IExtendedPresentation : IPresentation
    {
        /// <summary>
        /// Gets the application image for the requested size.
        /// </summary>
        /// <param name="targetFrame">The requested size of the image</param>        
        Image GetAppImage(Size targetFrame);
    }
}
