namespace Torderel.Framework.RemoteServiceModel {
	public interface IIdPOnPremise {
		/// <summary>
		/// Start returns nothing, so a failure can only surface as an exception.
		/// </summary>
		void Start();
	}
}
