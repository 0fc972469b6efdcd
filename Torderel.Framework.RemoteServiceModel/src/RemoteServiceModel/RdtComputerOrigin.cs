namespace Torderel.Framework.RemoteServiceModel {
	/// <summary>
	/// Underlying values follow declaration order, so reordering the members changes them.
	/// </summary>
	public enum RdtComputerOrigin {
		RdtProfile,
		ConfigFile,
		Environment,
	}
}
