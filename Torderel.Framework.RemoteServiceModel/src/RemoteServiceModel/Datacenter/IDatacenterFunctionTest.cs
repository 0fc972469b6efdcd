using System;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.Framework.RemoteServiceModel.Datacenter {
	public interface IDatacenterFunctionTest {
		/// <summary>
		/// Testet, ob die lokale Chipkarte vorhanden ist.
		/// </summary>
		/// <returns>Gibt zurück, ob die lokale Chipkarte vorhanden ist</returns>
		bool IsLocalSmartcardInserted();

		/// <summary>
		/// Führt den Funktionstest aus
		/// </summary>
		/// <param name="callback">CallbackWriteLine zum Einsammeln von TestProtokollDaten</param>
		/// <param name="logPath">Pfad zum Testprotokoll</param>
		/// <returns>Gibt true zurück, falls der Funktionstest erfolgreich ist. False, falls ein Fehler auftritt</returns>
		bool CallDefaultFunctionTest(CallbackWriteLine callback, string logPath);

		/// <summary>
		/// CA1024 is suppressed: the time differs from call to call, so a property would mislead.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		DateTime GetTimeFromDataPower();
	}
}
