using System;
using System.Collections.Generic;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.StateModel;

namespace Torderel.Framework.PresentationModel.Help
{
	/// <summary>
	/// Defines an interface to a help data handler implementation.
	/// </summary>
	public interface IHelpDataHandler : IKeyedObject
	{
		#region ---- Methods ----

		/// <summary>
		/// Creates a new help information object and adds it to the set of available help informations.
		/// </summary>
		/// <returns>The newly created help information object.</returns>
		[NotNull]
		IHelpInfo AddNewHelpInfo(string key);

		/// <summary>
		/// <para>Retrieves the IHelpInfo object from the set of available help informations with the given key.</para>
		/// <para>Do not throw a <see cref="NullReferenceException"/> in this method if the result is <c>null</c>.</para>
		/// </summary>
		/// <param name="id">The ID of the help info object to retrieve.</param>
		/// <returns>The help information with the specified ID, or <c>null</c> if no such element could be found.</returns>
		[CanBeNull]
		[ContractAnnotation("id:null => halt")]
		IHelpInfo GetHelpInfo([NotNull]string id);

		/// <summary>
		/// Removes a help information from the set of available help data.
		/// </summary>
		/// <param name="removeObject">The help information object to remove.</param>
		[ContractAnnotation("removeObject:null => halt")]
		void RemoveHelpInfo([NotNull]IHelpInfo removeObject);

		/// <summary>
		/// Creates a new help link object and adds it to the set of available help data.
		/// </summary>
		/// <param name="id">The ID of the help link object.</param>
		/// <param name="helpLinkType">The help link type.</param>
		/// <param name="presentationRef">The presentation reference.</param>
		/// <param name="parameters">The help object specific parameters.</param>
		/// <returns>The newly created help link object.</returns>
		IHelpLink AddNewHelpLink(string id, Type helpLinkType, string presentationRef, IDictionary<string, object> parameters);

		/// <summary>
		/// Creates a new help link object and adds it to the set of available help data.
		/// </summary>
		/// <param name="id">The ID of the help link object.</param>
		/// <param name="helpLinkType">The help link type.</param>
		/// <param name="presentationRef">The presentation reference.</param>
		/// <param name="basePresentationRef">The base presentation reference.</param>
		/// <param name="parameters">The help object specific parameters.</param>
		/// <returns>The newly created help link object.</returns>
		IHelpLink AddNewHelpLink(string id, Type helpLinkType, string presentationRef, string basePresentationRef, IDictionary<string, object> parameters);

		/// <summary>
		/// <para>Retrieves an help link.</para>
		/// <para>Do not throw a <see cref="NullReferenceException"/> in this method if the result is <c>null</c>.</para>
		/// </summary>
		/// <param name="id">The ID of the help link to retrieve.</param>
		/// <returns>The wanted link. If no link is available with this ID, null is returned.</returns>
		[CanBeNull]
		IHelpLink GetHelpLink(string id);

		/// <summary>
		/// Removes a help link from the collection of available help link objects.
		/// </summary>
		/// <param name="removeObject">The help link to remove.</param>
		void RemoveHelpLink([NotNull]IHelpLink removeObject);

		/// <summary>
		/// Creates a new help state object and adds it to the set of available help data.
		/// </summary>
		/// <param name="stateId">The ID of the help state object.</param>
		/// <param name="stateKey">The key of a state item.</param>
		/// <param name="stateValue">The value of a state item.</param>
		/// <returns>The newly created help state object.</returns>
		[NotNull]
		HelpState AddNewHelpState(string stateId, string stateKey, object stateValue);

		/// <summary>
		/// Creates a new help state object and adds it to the set of available help data.
		/// </summary>
		/// <param name="stateId">The ID of the help state object.</param>
		/// <param name="state">A state within the application's state machine.</param>
		/// <param name="stateKey">The key of a state item.</param>
		/// <param name="stateValue">The value of a state item.</param>
		[NotNull]
		HelpState AddNewHelpState(string stateId, State state, string stateKey, object stateValue);

		/// <summary>
		/// <para>Retrieves an help state.</para>
		/// <para>Do not throw a <see cref="NullReferenceException"/> in this method if the result is <c>null</c>.</para>
		/// </summary>
		/// <param name="helpStateId">The ID of the help state to retrieve.</param>
		/// <returns>The wanted help state. If no help state is available with this ID, null is returned.</returns>
		[CanBeNull]
		[ContractAnnotation("helpStateId:null => halt")]
		HelpState GetHelpState([NotNull]string helpStateId);

		/// <summary>
		/// Removes a help state from the list of available help states.
		/// </summary>
		/// <param name="helpState">The wanted help state to remove.</param>
		[ContractAnnotation("helpState:null => halt")]
		void RemoveHelpState([NotNull]HelpState helpState);

		/// <summary>
		/// Creates a new help object adapter object and adds it to the set of available help data.
		/// </summary>
		/// <remarks>
		/// The key will be defined automatically within the help implementations.
		/// If a special key is needed, then use <see cref="AddNewHelpObjectAdapter(String,System.Type,Object,System.Collections.Generic.IDictionary{String,Object})"/>.
		/// </remarks>
		/// <param name="adapterType">The Type of the help object adapter.</param>
		/// <param name="adaptedItem">The adapted object that can be adapted by the adapter.</param>
		/// <param name="additionalParameters">The additional parameters that shall be used for initialization.</param>
		/// <returns>The newly created help object adapter object.</returns>
		IHelpObjectAdapter AddNewHelpObjectAdapter(Type adapterType, object adaptedItem, IDictionary<string, object> additionalParameters);

		/// <summary>
		/// Creates a new help object adapter object and adds it to the set of available help data.
		/// </summary>
		/// <param name="key">The ID of the help object adapter object.</param>
		/// <param name="adapterType">The Type of the help object adapter.</param>
		/// <param name="adaptedItem">The adapted object that can be adapted by the adapter.</param>
		/// <param name="additionalParameters">The additional parameters that shall be used for initialization.</param>
		/// <returns>The newly created help object adapter object.</returns>
		[ContractAnnotation("adapterType:null => halt")]
		IHelpObjectAdapter AddNewHelpObjectAdapter(string key, [NotNull]Type adapterType, object adaptedItem, IDictionary<string, object> additionalParameters);

		/// <summary>
		/// <para>Retrieves an help object adapter.</para>
		/// <para>Do not throw a <see cref="NullReferenceException"/> in this method if the result is <c>null</c>.</para>
		/// </summary>
		/// <param name="key">The ID of the help object adapter to retrieve.</param>
		/// <returns>The wanted help object. If no help object is available with this ID, null is returned.</returns>
		[CanBeNull]
		[ContractAnnotation("key:null => halt")]
		IHelpObjectAdapter GetHelpObjectAdapter([NotNull]string key);

		/// <summary>
		/// <para>Retrieves an help object adapter.</para>
		/// <para>Do not throw a <see cref="NullReferenceException"/> in this method if the result is <c>null</c>.</para>
		/// </summary>
		/// <param name="helpItem">The help object instance for which this adapter initialisation to retrieve.</param>
		/// <returns>The wanted help object. If no help object is available for the help object itself, null is returned.</returns>
		[CanBeNull]
		IHelpObjectAdapter GetHelpObjectAdapter(object helpItem);

		/// <summary>
		/// Removes a help object adapter from the set of available help data.
		/// </summary>
		/// <param name="removeObject">The help object adapter object to remove.</param>
		void RemoveHelpObjectAdapter([CanBeNull]IHelpObjectAdapter removeObject);

		/// <summary>
		/// Saves the current configuration to the default place where it originally has been loaded from.
		/// </summary>
		void SaveConfiguration();

		/// <summary>
		/// Saves the current configuration of the help links to the default place where it originally has been loaded from.
		/// </summary>
		void SaveHelpLinkConfiguration();

		/// <summary>
		/// Saves the current configuration of the help states to the default place where it originally has been loaded from.
		/// </summary>
		void SaveHelpStateConfiguration();

		/// <summary>
		/// Saves the current configuration of the help informations to the default place where it originally has been loaded from.
		/// </summary>
		void SaveHelpInfoConfiguration();

		/// <summary>
		/// Saves the current configuration of the help object adapters to the default place where it originally has been loaded from.
		/// </summary>
		void SaveHelpObjectAdapterConfiguration();

		/// <summary>
		/// Reload data from setup.
		/// </summary>
		/// <param name="clearHelpStates">If <c>true</c>, all active help states will be invalidated before reload.</param>
		void ReloadFromSetup(bool clearHelpStates);

		#endregion

		#region ---- Properties ----

		/// <summary>
		/// Gets the manager the help data handler belongs to.
		/// </summary>
		/// <value>The manager the help data handler belongs to.</value>
		IHelpManager HelpManager { get; }

		/// <summary>
		/// Gets a read-only dictionary of available help informations.
		/// </summary>
		/// <value>The collection of available IHelpInfo objects.</value>
		[NotNull]
		ReadOnlyDictionary<string, IHelpInfo> HelpInfos { get; }

		/// <summary>
		/// Gets a read-only dictionary of available help links.
		/// </summary>
		/// <value>The collection of available IHelpLink objects.</value>
		[NotNull]
		ReadOnlyDictionary<string, IHelpLink> HelpLinks { get; }

		/// <summary>
		/// Gets a read-only dictionary of available help states.
		/// </summary>
		/// <value>The collection of available HelpState objects.</value>
		[NotNull]
		ReadOnlyDictionary<string, HelpState> HelpStates { get; }

		/// <summary>
		/// Gets a read-only dictionary of available help object adapters.
		/// </summary>
		/// <value>The collection of available IHelpObjectAdapter objects.</value>
		[NotNull]
		ReadOnlyDictionary<string, IHelpObjectAdapter> HelpObjectAdapters { get; }

		#endregion
	}
}
