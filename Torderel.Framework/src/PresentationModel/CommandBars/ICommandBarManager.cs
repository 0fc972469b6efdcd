using System.Collections.ObjectModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PresentationModel.CommandBars
{
	/// <summary>
	/// Definition of a service for manipulating command bar hosts.
	/// </summary>
	public interface ICommandBarManager
	{
		#region ---- Methods ----

		/// <summary>
		/// Adds a new command bar host to the collection of command bar host objects.
		/// </summary>
		/// <param name="targetWorkItem">The work item to which this command bar host belongs.</param>
		/// <returns>The newly created command bar host object.</returns>
		[NotNull]
		[ContractAnnotation("targetWorkItem:null => halt")]
		ICommandBarHost AddNewHost([NotNull]UIWorkItem targetWorkItem);

		/// <summary>
		/// Adds a new command bar host to the collection of command bar host objects.
		/// </summary>
		/// <param name="targetWorkItem">The work item to which this command bar host belongs.</param>
		/// <param name="blueprintKey">The blue print key which should be used.</param>
		/// <returns>The newly created command bar host object.</returns>
		[NotNull]
		[ContractAnnotation("targetWorkItem:null => halt; blueprintKey:null => halt")]
		ICommandBarHost AddNewHost([NotNull]UIWorkItem targetWorkItem, [NotNull]string blueprintKey);

		/// <summary>
		/// Adds a new command bar host to the collection of command bar host objects.
		/// </summary>
		/// <param name="hostKey">The key of the command bar host.</param>
		/// <param name="targetWorkItem">The work item to which this command bar host belongs.</param>
		/// <returns>The newly created command bar host object.</returns>
		[NotNull]
		[ContractAnnotation("targetWorkItem:null => halt;")]
		ICommandBarHost AddNewHost(string hostKey, [NotNull]UIWorkItem targetWorkItem);

		/// <summary>
		/// Adds a new command bar host to the collection of command bar host objects.
		/// </summary>
		/// <param name="hostKey">The key of the command bar host.</param>
		/// <param name="targetWorkItem">The work item to which this command bar host belongs.</param>
		/// <param name="blueprintKey">The blue print key which should be used.</param>
		/// <returns>The newly created command bar host object.</returns>
		[NotNull]
		[ContractAnnotation("targetWorkItem:null => halt;")]
		ICommandBarHost AddNewHost(string hostKey, [NotNull]UIWorkItem targetWorkItem, string blueprintKey);

		/// <summary>
		/// Adds a new command bar host to the collection of command bar host objects.
		/// </summary>
		/// <param name="hostKey">The key of the command bar host.</param>
		/// <param name="targetWorkItem">The work item to which this command bar host belongs.</param>
		/// <param name="blueprintKey">The blue print key which should be used.</param>
		/// <param name="settingsContextKey">The key of the settings Context which should be used to save the gui settings. If this value is null the context of the work item will be used.</param>
		/// <returns>The newly created command bar host object.</returns>
		[NotNull]
		[ContractAnnotation("targetWorkItem:null => halt;")]
		ICommandBarHost AddNewHost(string hostKey, [NotNull]UIWorkItem targetWorkItem, string blueprintKey, [CanBeNull]string settingsContextKey);

		/// <summary>
		/// Clones the command bar host to the collection of command bar host objects.
		/// </summary>
		/// <param name="hostKey">The key of the command bar host.</param>
		/// <param name="targetWorkItem">The work item to which this command bar host belongs.</param>
		/// <param name="cloneHostKey">The key of the command bar host clone.</param>
		/// <param name="cloneTargetWorkItem">The work item to which the command bar host clone belongs.</param>
		/// <returns>The newly created command bar host object.</returns>
		[NotNull]
		[ContractAnnotation("hostKey:null => halt; targetWorkItem:null => halt; cloneHostKey:null => halt; cloneTargetWorkItem:null => halt;")]
		ICommandBarHost CloneHost([NotNull]string hostKey, [NotNull]UIWorkItem targetWorkItem, [NotNull]string cloneHostKey, [NotNull]UIWorkItem cloneTargetWorkItem);

		/// <summary>
		/// Gets the command bar host object for the specified key.
		/// </summary>
		/// <param name="hostKey">The key of the command bar host to get.</param>
		/// <param name="targetWorkItem">The work item to which this command bar host belongs.</param>
		/// <returns>The command bar host for the specified key.</returns>
		[CanBeNull]
		[ContractAnnotation("hostKey:null => halt; targetWorkItem:null => halt;")]
		ICommandBarHost GetHost([NotNull]string hostKey, [NotNull]UIWorkItem targetWorkItem);

		/// <summary>
		/// Removes the specified command bar host from the command bar host objects.
		/// </summary>
		/// <param name="hostToRemove">The command bar host to remove.</param>
		/// <param name="targetWorkItem">The work item to which this command bar host belongs.</param>
		[ContractAnnotation("hostToRemove:null => halt; targetWorkItem:null => halt;")]
		void RemoveHost([NotNull]ICommandBarHost hostToRemove, [NotNull]UIWorkItem targetWorkItem);

		/// <summary>
		/// Removes the specified command bar host object.
		/// </summary>
		/// <param name="hostKey">The key of the command bar host.</param>
		/// <param name="targetWorkItem">The work item to which this command bar host belongs.</param>
		[ContractAnnotation("hostKey:null => halt; targetWorkItem:null => halt;")]
		void RemoveHost([NotNull]string hostKey, [NotNull]UIWorkItem targetWorkItem);

		#endregion

		#region ---- Properties ----

		/// <summary>
		/// Gets the collection of command bar host objects available in this service.
		/// </summary>
		/// <value>The collection of command bar host objects available in this service.</value>
		[NotNull]
		ReadOnlyCollection<ICommandBarHost> CommandBarHosts { get; }

		#endregion
	}
}
