using System;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.Framework.RemoteServiceModel.Datacenter {
	public interface IRdtInfoManager : IDisposable {
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		RdtInfo GetCurrentRdtInfo();

		void LoadRdtInfo();

		void ClearRdtInfo();

		/// <summary>
		/// The result holds a consultant number and password; avoid logging it or keeping it longer
		/// than needed.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		ConsultantCredentials GetConsultantNumberAndPassword();
	}
}
