namespace Torderel.Framework.ServiceBus
{
	/// <summary>
	/// Diese Enumeration filtert für den <see cref="IMessenger.Subscribe"/>
	/// die Meldungen der <see cref="NotificationBoard"/> heraus.
	///</summary>
	public enum StatusTypes
	{
		/// <summary>
		/// Auftragsart ist nicht gesetzt.
		/// </summary>
		None,

		/// <summary>
		/// Vom ServiceBus gesendete Meldung, die das Ticket akzeptiert.
		/// </summary>
		Acknowledged,

		/// <summary>
		/// Statusmeldungen der ProcessSteps.
		/// </summary>
		Update,

		/// <summary>
		/// Vom ServiceBus gesendete Meldung, dass der Prozess beendet wurde.
		/// </summary>
		Finished,

		/// <summary>
		/// Message that the process failed. Values follow declaration order, so None, the default,
		/// is 0 and Failed is 4.
		/// </summary>
		Failed
	}
}
