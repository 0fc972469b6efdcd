namespace Torderel.Framework.Windows.Forms.Properties
{
	using System.Globalization;
	using System.Resources;

	/// <summary>
	/// The shared images (animated clock and prompt images of <see cref="AnimatedGifLoader"/>), from Common.resx.
	/// </summary>
	internal static class Common
	{
		private static ResourceManager resourceManager;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceManager == null)
				{
					resourceManager = new ResourceManager("Torderel.Framework.Windows.Forms.Resources.Common", typeof(Common).Assembly);
				}

				return resourceManager;
			}
		}

		internal static CultureInfo Culture { get; set; }
	}
}
