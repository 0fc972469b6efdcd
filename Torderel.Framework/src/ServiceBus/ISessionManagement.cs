using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus
{
	/// <summary>
	/// Provides the interface of the TORDEREL ServiceBus to get communication from server to client.
	/// </summary>
	public interface ISessionManagement
	{
		/// <summary>
		/// Legt eine <see cref="Request"/> mit den Ergebnisdaten eines Prozesses
		/// im SessionManagement ab, damit diese durch den anfordernden Client
		/// abgefragt werden kann und der zugehörige Prozessschritt aus der Datenbank
		/// entfernt werden kann.
		/// </summary>
		/// <param name="ticket"><see cref="Notification"/>, die die Meldung OutputAvailable enthält
		/// und bestätigt, dass der Prozessschritt durchlaufen wurde.</param>
		/// <param name="request">die Rückantwort, enthält die Ergebnisdaten und den 
		/// Namen des Prozesses, der tatsächlich durchlaufen wurde.</param>
		[ContractAnnotation("ticket:null => halt; request:null => halt")]
		void StoreResult([NotNull] Acknowledgement ticket, [NotNull] Request request);

		/// <summary>
		/// Client zieht seinen Auftrag aus der Datenbank.
		/// Liegen keine Auftragsdaten vor, so wird '<see langword="null"/>'
		/// von der aufgerufenen Funktion zurückgeliefert.
		/// </summary>
		/// <param name="ticket">Kennt den Namen des Prozesses, der nun Daten für den Auftraggeber
		/// bereithält.</param>
		/// <returns>Die gespeicherten Daten des ApplicationUnits des Prozesses.
		/// <para>Gibt '<see cref="Request"/>' zurück.</para></returns>
		[CanBeNull]
		[ContractAnnotation("ticket:null => halt")]
		Request RequestData([NotNull] Notification ticket);
	}
}
