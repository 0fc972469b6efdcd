using System;
using System.Collections.ObjectModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PresentationModel.Help
{
	/// <summary>
	/// Defines the interface to a help info that is used to collect supported help links.
	/// </summary>
	public interface IHelpInfo
	{
		#region ---- Methods ----

		/// <summary>
		/// <para>Appends a help link ref to the collection of references.</para>
		/// <para>A help link ref is a reference to a help link together with help link common parameters for output.</para>
		/// </summary>
		/// <remarks>
		/// This method will append the help link ref always.
		/// If you also want update an existing context help id, then <see cref="InsertNewHelpLinkRef"/> might be your
		/// choise.
		/// </remarks>
		/// <param name="helpLink">The help link to be added as reference.</param>
		/// <param name="presentationRef">The presentation reference of the help link ref.</param>
		/// <param name="isContextHelp">A bool flag, that indicates if this help link ref shall be referenced as a context help.</param>
		/// <param name="isHelpPanel">A bool flag, that indicates if this help link ref shall be referenced as a help panel source.</param>
		/// <returns>The newly created help link reference object.</returns>
		[NotNull]
		IHelpLinkRef AppendNewHelpLinkRef(IHelpLink helpLink, string presentationRef, bool isContextHelp, bool isHelpPanel);

		/// <summary>
		/// <para>Insert a help link ref to the collection of references at a specific index.</para>
		/// <para>A help link ref is a reference to a help link together with help link common parameters for output.</para>
		/// </summary>
		/// <remarks>
		/// Dependent on the given parmeters, the method could affect an already registered help link ref.
		/// If the given flags 'IsContextHelp' or 'IsHelpPanel' are set for the new help lin ref, then all other help link refs that are already
		/// registered with those same flags are setup to 'false'. It will be ensured, that the first reference in collection will be the one
		/// that usually overrule all other context ids, providing the new context help.
		/// </remarks>
		/// <param name="helpLink">The help link to be added as reference.</param>
		/// <param name="index">The index at which the new help link ref should be inserted.</param>
		/// <param name="presentationRef">The presentation reference of the help link ref.</param>
		/// <param name="isContextHelp">A bool flag, that indicates if this help link ref shall be referenced as a context help.</param>
		/// <param name="isHelpPanel">A bool flag, that indicates if this help link ref shall be referenced as a help panel source.</param>
		/// <returns>The newly created help link reference object.</returns>
		[NotNull]
		IHelpLinkRef InsertNewHelpLinkRef(IHelpLink helpLink, int index, string presentationRef, bool isContextHelp, bool isHelpPanel);

		/// <summary>
		/// Removes a help link reference from the collection.
		/// </summary>
		/// <param name="removeObject">The help link reference object to be removed.</param>
		[ContractAnnotation("removeObject:null => halt")]
		void RemoveHelpLinkRef([NotNull]IHelpLinkRef removeObject);

		/// <summary>
		/// <para>Gets the help link reference from the collection with a specific key.</para>
		/// <para>Don't return <c>null</c> directly. Instead, return <c>(IHelpLinkRef)null</c> to avoid <see cref="NullReferenceException"/>.</para>
		/// </summary>
		/// <param name="linkRefKey">The key to identify the help link reference.</param>
		/// <returns>The wanted help link ref, or <c>null</c> if no help link was not found.</returns>
		[CanBeNull]
		[ContractAnnotation("linkRefKey:null => halt")]
		IHelpLinkRef GetHelpLinkRef([NotNull]string linkRefKey);

		#endregion

		#region ---- Properties ----

		/// <summary>
		/// Gets the parent that holds this help info.
		/// </summary>
		/// <value>The parent that holds this help info.</value>
		IHelpDataHandler Parent { get; }

		/// <summary>
		/// Gets the help link reference that indicates the context help to be used.
		/// </summary>
		/// <value>The context help link ref.</value>
		[CanBeNull]
		IHelpLinkRef ContextHelpLinkRef { get; }

		/// <summary>
		/// Gets the collection of help link references.
		/// </summary>
		/// <value>The collection of help link references.</value>
		[CanBeNull]
		ReadOnlyCollection<IHelpLinkRef> HelpLinkRefs { get; }

		#endregion

		#region ---- Events ----

		/// <summary>
		/// Occurs when the help info definition object has been changed.
		/// </summary>
		event EventHandler<HelpInfoChangeEventArgs> HelpInfoChanged;

		/// <summary>
		/// Key of this help info, the same value used to fetch it with GetHelpInfo and to index the
		/// HelpInfos dictionary of the handler; it should stay unchanged while the info is
		/// registered, or lookups by the old key stop finding it. Unlike the link refs and the
		/// context help ref, which are marked as possibly null, no null rule is declared here, so
		/// callers that build dictionary entries from it should not assume a value is always
		/// present. HelpInfoChanged is the signal for changes to the reference collection, such as
		/// an append, an insert that clears the context or panel flags on older refs, or a removal;
		/// anything that caches ContextHelpLinkRef needs to refresh on that event.
		/// </summary>
		string Key { get; }

		#endregion
	}
}
