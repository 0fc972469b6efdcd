namespace Torderel.Framework.RemoteServiceModel.Datacenter
{
	/// <summary>
	/// Holds a password hash, not the password, with the consultant number.
	/// </summary>
	public class ConsultantCredentials
	{
		public ConsultantCredentials(int consultantNumber, string passwordHash)
		{
			this.ConsultantNumber = consultantNumber;
			this.PasswordHash = passwordHash;
		}

		public int ConsultantNumber { get; private set; }

		public string PasswordHash { get; private set; }
	}
}
