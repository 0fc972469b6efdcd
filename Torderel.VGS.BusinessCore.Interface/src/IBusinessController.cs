using Torderel.VGS.Services.Interface;

namespace Torderel.VGS.BusinessCore.Interface
{
	/// <summary>
	/// Die Schnittstelle für den Geschäftsprozesscontroller
	/// </summary>
	public interface IBusinessController
	{

		/// <summary>
		/// Gibt die Anzahl geöffneter Dialoge zurück oder legt diese fest
		/// </summary>
		int OpenDialogCount { get; set; }

		/// <summary>
		/// Entfernt die Daten einer Checkliste
		/// </summary>
		void RemoveData(object checklist);

		/// <summary>
		/// Message manager available to implementations that show notices, such as an
		/// instance-completed message.
		/// </summary>
		IVgsMessageManager VgsMessageManager { get; }
	}

}
