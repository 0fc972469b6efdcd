namespace Torderel.Framework.RemoteServiceModel {
	/// <summary>
	/// None is value 0, so an unset DomainSecurityLevel field reads as None.
	/// </summary>
	public enum DomainSecurityLevel {
		None,
		WtsServer,
		ApplicationServer,
	}
}
