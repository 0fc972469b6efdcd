using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus
{
	/// <summary>
	/// Diese Enumeration legt die möglichen Statusmeldungen der
	/// ApplicationUnits, Messenger und respository fest.
	/// </summary>
	[DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
	public enum NotificationType
	{
		/// <summary>
		/// No status. Being first, it has the value 0 and is what an unset field holds. Values
		/// follow declaration order, so inserting a member shifts every later number; new members
		/// belong at the end.
		/// </summary>
		[EnumMember]
		None,
		// step-Benachrichtigungen - auftreten immer nur einmalig
		/// <summary>
		/// Der Startbefehl wurde von einem ProcessStep bearbeitet.
		/// </summary>
		[EnumMember]
		StepStarting,

		/// <summary>
		/// Das Ausführen von einem ProcessStep wurde beendet.
		/// </summary>
		[EnumMember]
		StepFinished,

		// Prozessablaufmeldungen - können mehrmalig, aber im Ablaufthread auftreten
		/// <summary>
		/// Der Prozess läuft noch.
		/// In einem <see cref="Notification"/> ist dieser Wert nur gültig,
		/// wenn er von der AU kommt.
		/// </summary>
		[EnumMember]
		Processing,

		/// <summary>
		/// Der Prozess ist beendet.
		/// In einem <see cref="Notification"/> ist dieser Wert nur gültig,
		/// wenn er von der AU kommt.
		/// </summary>
		[EnumMember]
		Done,

		/// <summary>
		/// Der Prozess hat ein Ergebnis bereitgestellt.
		/// In einem <see cref="Notification"/> ist dieser Wert nur gültig,
		/// wenn er von der AU kommt.
		/// </summary>
		[EnumMember]
		Ready,

		/// <summary>
		/// Der Prozess ist nach dem Aufrufen der SignalUpdate-Funktion in der AU
		/// noch nicht abgeschlossen worden.
		/// In einem <see cref="Notification"/> ist dieser Wert nur gültig,
		/// wenn er von der AU kommt.
		/// </summary>
		[EnumMember]
		DataPending,

		/// <summary>
		/// <see cref="Notification"/>s haben sich nicht mehr im Messenger befunden (wurden bereits beantwortet, oder nie angelegt)
		/// und können demnach aus der ClientZone abgeräumt und dem Anwender keine weitere Aktion angeboten werden.
		/// </summary>
		[EnumMember]
		Removed,

		/// <summary>
		/// Der Prozess wurde unvorhegesehen abgebrochen.
		/// Eine wiederholter Prozessstart ist eventuell möglich,
		/// wenn der Fehler beim prozessauslösenden Client lokalisiert wurde.
		/// </summary>
		[EnumMember]
		Fail,

		/// <summary>
		/// Der Prozess und seine Steps hatten Fehler, die gemeldet wurden.
		/// </summary>
		[EnumMember]
		FinishedFailed,

		/// <summary>
		/// Der Prozess wurde stopped.
		/// </summary>
		[EnumMember]
		Stopped,

		/// <summary>
		/// Der Prozess und allen steps wurde ordnungsgemäß beendigt und es gibt keine zukünftigen Prozessaktionen
		/// </summary>
		[EnumMember]
		FinishedStopped,

		/// <summary>
		/// Der Prozess wurde ohne Fehler beendet.
		/// </summary>
		[EnumMember]
		FinishedSucceed,
	}
}
