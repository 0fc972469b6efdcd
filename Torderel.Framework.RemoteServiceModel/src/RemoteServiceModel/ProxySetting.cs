namespace Torderel.Framework.RemoteServiceModel {
	public enum ProxySetting {
		/// <summary>
		/// No is value 0, the default for an uninitialized ProxySetting field.
		/// </summary>
		No,
		IE,
		Custom
	}
}
