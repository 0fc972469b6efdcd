namespace Torderel.Framework.PresentationModel.Help
{
	/// <summary>
	/// Defines the HTML help commands, used to display help topics.
	/// </summary>
	public enum ContextHelpCommand
	{
		/// <summary>
		/// Displays the help topics in words and phrases that have URLs that are associated with them.
		/// </summary>
		AssociateIndex,

		/// <summary>
		/// Displays find tab of the help implementation.
		/// </summary>
		Find,

		/// <summary>
		/// Displays the index tab of the help implementation.
		/// </summary>
		Index,

		/// <summary>
		/// Displays the topic that has a keyword entry that matches the dwData value.
		/// </summary>
		KeywordIndex,

		/// <summary>
		/// Displays the navigation tab of the help implementation.
		/// </summary>
		TableOfContents,

		/// <summary>
		/// Displays the topic specified by the mwData value (number).
		/// </summary>
		Topic,

		/// <summary>
		/// Displays the topic in an HTML help (.chm) file that has a matching topic identifier.
		/// </summary>
		TopicId,
	}
}
