using System;
using System.Collections.Generic;
using System.ComponentModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PresentationModel.Help
{
	/// <summary>
	/// Defines the interface to a help link.
	/// </summary>
	public interface IHelpLink
	{
		#region ---- Methods ----

		/// <summary>
		/// Executes the link using the stored presentation reference with the given help object info.
		/// </summary>
		/// <param name="helpObjectInfo">The help object info.</param>
		/// <returns><c>True</c>, if the link was executed, otherwise <c>false</c>. The link is not executed only if the <see cref="HelpLinkExecuting"/> event has been canceled.</returns>
		bool Execute(IHelpObjectInfo helpObjectInfo);
		#endregion

		#region ---- Properties ----

		/// <summary>
		/// Gets the help data handler, this help link belongs to.
		/// </summary>
		/// <value>The parent help info data handler this help link item belongs to.</value>
		IHelpDataHandler Parent { get; }

		/// <summary>
		/// Gets or sets the presentation reference.
		/// </summary>
		/// <value>The presentation reference.</value>
		string PresentationRef { get; }

		/// <summary>
		/// Gets or sets the base presentation reference that may be used to choose the platform depending presentation ref.
		/// </summary>
		/// <value>The base presentation reference.</value>
		string BasePresentationRef { get; }

		/// <summary>
		/// Gets or sets the type of the help link.
		/// </summary>
		/// <value>The type of the help link.</value>
		Type HelpLinkType { get; }

		/// <summary>
		/// Gets a dictionary that holds all custom parameters that have been initially set for this help link item.
		/// </summary>
		/// <value>The dictionary that holds all custom parameters that have been initially set for this help link item.</value>
		IDictionary<string, object> CustomParameters { get; }

		#endregion

		#region ---- Events ----

		/// <summary>
		/// Occurs before the link has been executed.
		/// </summary>
		event EventHandler<CancelEventArgs> HelpLinkExecuting;

		/// <summary>
		/// Key of this help link, used by GetHelpLink and as the index of the HelpLinks dictionary
		/// of the handler; it should match the id passed to AddNewHelpLink. Execute returns false
		/// only when a HelpLinkExecuting handler sets Cancel, so a false result means the request
		/// was vetoed, not that it failed. Any handler can cancel it.
		/// </summary>
		string Key { get; }

		#endregion
	}
}
