namespace Torderel.Ixrenex.VVpro.Business
{
	using Torderel.Framework.Messages;
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Schnittstelle des MessageServices. Mit Hilfe dieser Schnittstelle kann das
	/// Erstellen der Meldungskategorien gesteuert und die Meldungen im Toolwindow angezeigt werden.
	/// </summary>
	[SuppressMessage("Torderel.IxrenexGen", "DE0012", Justification = "Externe Kapselung für pKap")]
	public interface IMessageService
	{
        /// <summary>
		/// Die Methode richtet die Verarbeitungslogik des MessageServices für die Anzeige der
		/// Meldungen im Toolwindow ein.
		/// Die Meldungen-Quelle enhält alle Meldungen, die im Toolwindow angezeigt werden.
		/// </summary>
		/// <param name="unternehmensmeldungenBenoetigt">Gibt an, ob die Unternehmensmeldungen benötigt
		/// werden. False markiert die Unternehmensmeldungen und alle von Ihnen abhängig Meldungen aus.
		/// Diese Meldungen sollen im Projekt momentan nicht benötigt werden.</param>
		/// <param name="pathToMessageXml">Pfad zum .xml-File mit Meldungen</param>
        void SetupMessageSource_JeNutzungsart(bool unternehmensmeldungenBenoetigt, string pathToMessageXml);

        /// <summary>
        /// Sets up the messages that do not depend on the usage type, from the given XML file.
        /// </summary>
        void SetupMessageSource_Allgemein(string pathToMessageXml);
        /// <summary>
        /// Die Methode dient dazu das Toolwindow zu 'clearen'.
        /// 
        /// </summary>
        void ClearToolWindow();

		/// <summary>
		/// Die Methode zeigt die Message in Toolwindow mit der angegebenen MessageId
		/// </summary>
		/// <param name="messageId">MessageId</param>
		void ShowInToolwindow(string messageId);

		/// <summary>
		/// Die Methode zeigt die MessageObject im Toolwindow.
		/// </summary>
		void ShowInToolwindow(IMessageObject mo);

		/// <summary>
		/// Die Methode zeigt die MessageObject im Toolwindow mit den angegebenen Parametern.
		/// </summary>
		/// <param name="mo">MessageObject</param>
		/// <param name="parameters">Parameter</param>
		void ShowInToolwindow(IMessageObject mo, params object[] parameters);

        /// <summary>
        /// Global messages are shown separately from the current process messages and can be
        /// removed as a group with RemoveGlobalMessagesInToolWindow.
        /// </summary>
        void ShowGlobalMessageInToolwindow(IMessageObject mo, params object[] parameters);
      
        /// <summary>
        /// Die Methode zeigt einen als Eingabeparameter übergebenen MessageObject
        /// in der ModalList an.
        /// </summary>
        /// <param name="mo">MessageObject</param>
		void ShowInModaList(IMessageObject mo);
       
        /// <summary>
        /// Die Methode aktualisiert die Titelzeile des Vorgangsfeldes vom Toolwindow.
        /// </summary>
		void UpdateToolWindowCaption();

        /// <summary>
        /// Die Methode zeigt eine Meldung as ModalList.
        /// </summary>
        MessageResult ShowModal(bool irwPlugInModeEnabled, string messageId);
        /// <summary>
        /// Every ShowModal overload takes the plug-in mode, so how the dialog is shown can depend
        /// on it. The variant without a main window is for cases where no main window is available
        /// yet.
        /// </summary>
        MessageResult ShowModal(bool irwPlugInModeEnabled, IMessageObject mo);
        MessageResult ShowModal(bool irwPlugInModeEnabled, string messageId, params object[] parameters);
        MessageResult ShowModalWithoutMainWindow(bool irwPlugInModeEnabled, string messageId, params object[] parameters);
        /// <summary>
        /// Die Methode liefert die Meldungskategorie einer Meldung zurück, die in der
        /// aktuell in der MessageSource enthaltenen Meldungen vorkommt.
        /// </summary>
        /// <returns>Die Meldungskategorie der übergebenen MessageId, wenn die MessageId
        /// in den aktuellen MessageSource vorkommt, sonst null.</returns>
        string GetMessageCategory(string messageId);
        /// <summary>
        /// Removes only the global messages from the tool window; process messages stay.
        /// </summary>
        void RemoveGlobalMessagesInToolWindow();
    }
}
