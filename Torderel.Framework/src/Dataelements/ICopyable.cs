using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// interface defining the methods being needed to copy instances.
    /// </summary>
    public interface ICopyable
	{
		/// <summary>
		/// copy current instance
		/// </summary>
		/// <param name="copyMethod">method being used to copy</param>
		/// <returns>a actual copy of the current instance</returns>
        [NotNull]
        object Copy(CopyMethods copyMethod);
	}
}
