/*
 * Carries one section's serialized bytes between a section handler and a storage provider; Data
 * may be null.
 */
namespace Torderel.Framework.ConfigurationModel
{
	using Torderel.Framework.Diagnostics;

	public sealed class BinaryProtocol
	{
		private byte[] internalData;

		[CanBeNull]
		public byte[] Data
		{
			get
			{
				return this.internalData;
			}

			set
			{
				this.internalData = value;
			}
		}
	}
}
