using System;
using System.Collections.ObjectModel;

using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel.Workspaces;
using System.Threading;


namespace Torderel.Framework.PresentationModel
{
	/// <summary>
	/// This interface describes a generic way to create and operate with any UI-framework related <see cref="IPresentation"/>.
	/// It is used to create an UI-framework specific <see cref="ShellWorkspace"/>. Within the <see cref="ShellWorkspace"/> you
	/// will be able to present your <see cref="ISmartPart"/>s. 
	/// </summary>
	/// <example>Add new <see cref="IPresentation">Presentations</see> of certain type to this instance.
	/// The following <see cref="IPresentation">Presentations</see> result in 3 <see cref="ISmartParts">ISmartParts</see> with different
	/// behaviours displayed in the <see cref="ShellWorkspace"/>.
	/// <code lang="C#">
	/// IPresentationManager manager;
	/// public override void Start() {
	///   manager = new PresentationManager();
	/// 
	///   manager.AddNewPresentation( "PresentationKey1", typeof( Presentation) );
	///   manager.AddNewPresentation( "PresentationKey2", typeof( ExcatPresentation) );
	///   manager.AddNewPresentation( "PresentationKey3", typeof( ExcatToolbarPresentation) );
	/// 
	///   ShellWorkspace shell = manager.BuildShell();
	///   manager.RunShell( shell );
	/// }
	/// </code>
	/// </example>
	/// <seealso cref="PresentationManager"/>
	/// <seealso cref="ShellWorkspace"/>
	/// <seealso cref="ISmartPart"/>
	public interface IPresentationManager
	{
		/// <summary>
		/// Returns a collection of <see cref="IPresentation">Presentations</see> that belong to this <see cref="IPresentationManager"/>.
		/// </summary>
		/// <value>Presentations</value>
		/// <remarks>
		/// In case you want to add a new <see cref="IPresentation"/> to the list use AddNewPresentation().
		/// Never try to add a <see cref="IPresentation"/> to this collection directly because this case may cause unjustified exceptions.
		/// </remarks>
		/// <seealso cref="AddNewPresentation"/>
		[NotNull]
		ReadOnlyCollection<IPresentation> Presentations { get; }

		/// <summary>
		/// Returns or sets whether the <see cref="IShellWorkspace"/> of this <see cref="IPresentationManager"/> should be hidden when it gets deactivated.
		/// </summary>
		/// <value>True when the <see cref="IShellWorkspace"/> should be hidden when it gets deactivated, otherwise false.</value>
		/// <remarks>
		/// Consider that the Visibility-Property of every <see cref="ISmartPart"/> that is displayed together in
		/// the <see cref="IShellWorkspace"/>must be observed. In case the visibility of single <see cref="ISmartPart"/>, or
		/// even all <see cref="ISmartParts">ISmartPart</see> are set to false, it may occur that the entire <see cref="IShellWorkspace"/>
		/// will be invisible. 
		/// </remarks>
		bool HideShellBeforeClose { get; set; }

		/// <summary>
		/// Builds an ui-framework dependet <see cref="IShellWorkspace"/> with all its containment.
		/// Because the implementation of the <see cref="IPresentationManager"/> is ui-framework dependent
		/// depends the generated <see cref="IShellWorkspace"/> on the implementation you are using.
		/// </summary>
		/// <returns>The created <see cref="IShellWorkspace"/>.</returns>
		/// <remarks>
		/// In order to prevent an empty shell or memory leak it should not build more
		/// than one instance of <see cref="IShellWorkspace"/> per <see cref="IPresentationManager"/>.
		/// You should rather use a global variable to store an existing <see cref="IShellWorkspace"/>.
		/// </remarks>
		[NotNull]
		IShellWorkspace BuildShell();

		/// <summary>
		/// Runs a built shell by passing it to the responsible <see cref="Framework.PresentationModel.Workspaces.IWorkspace">workspace</see>.
		/// </summary>
		/// <param name="shell">The shell to be run.</param>
		[ContractAnnotation( "shell:null => halt" )]
		void RunShell([NotNull] IShellWorkspace shell);
		
		/// <summary>
		/// Closes the specified, in <paramref name="shell"/> supplied <see cref="IShellWorkspace"/>.
		/// </summary>
		/// <param name="shell">The shell to be closed.</param>
		/// <remarks>
		/// <para>
		/// Closing the specified shell results in a silent exit of the entire application.
		/// Other still existent shells as well as parts of the entire application that don't belong
		/// to the specified shell are not effected.
		/// </para>
		/// <para>
		/// The expression shell, resambles a <see cref="Framework.PresentationModel.Workspaces.IShellWorkspace"/>
		/// which is currently build by using the <see cref="BuildShell"/> method, or which has been created before.
		/// The shell can either be present in the <see cref="Shell"/> property or in a certain
		/// <see cref="Framework.PresentationModel.Workspaces.IWorkItem.Services"/> collection.  
		/// </para>
		/// </remarks>
		[ContractAnnotation("shell:null => halt")]
		void CloseShell([NotNull] IShellWorkspace shell);
		
		/// <summary>
		/// Creates a new <see cref="IPresentation"/> of the specifcied type and key. The <see cref="IPresentation"/> will
		/// be added to the list of managed <see cref="IPresentation">Presentations</see>. The new created <see cref="IPresentation"/> will
		/// also be registered at the <see cref="UIWorkItem"/> it belongs to. It is the caller's responsibility to provide
		/// a valid type which implements the <see cref="IPresentation"/> interface (e.g. Presentation, StandardPresentation, ExcatPresentation).
		/// The supported presentation types may differ between smart part plugins.
		/// The configuration is done with DependencyObjectCollection
		/// </summary>
		/// <param name="presentationKey">The key which references the presentation template definition 
		/// in the presentation configuration.</param>
		/// <param name="targetWorkItem">The <see cref="UIWorkItem"/> which is the parent of the presentation you want to add.</param>
		/// <returns>The created <see cref="IPresentation"/>.</returns>
		/// <remarks>
		/// This method does not initialise or display any smart part. It only creates a new entry of the type specified by the caller.
		/// The new creation will not be notified as a new <see cref="IPresentation"/> has been added unless performing this
		/// use the two arguments method.
		/// </remarks>
		[NotNull]
		[ContractAnnotation( "presentationKey:null => halt; targetWorkItem:null => halt" )]
        IPresentation AddNewPresentation([NotNull] string presentationKey, [NotNull] UIWorkItem targetWorkItem);

        /// <summary>
        /// Adds a new <see cref="Presentation"/> to the target <see cref="UIWorkItem"/> and optionally
        /// notifies that this presentation was added.
        /// </summary>
        /// <param name="presentationKey">The key which references the presentation template definition 
        /// in the presentation configuration.</param>
        /// <param name="targetWorkItem">The <see cref="UIWorkItem"/> which is the parent 
        /// of the presentation you want to add.</param>
        /// <param name="notifyPresentationAdded"></param>
        /// <returns>The created <see cref="IPresentation"/>.</returns>
        /// <remarks>
        /// This method does not initialise or display any smart part. It only creates a new entry of the type specified by the caller.
        /// </remarks>
        [NotNull]
        [ContractAnnotation( "presentationKey:null => halt; targetWorkItem:null => halt" )]
        IPresentation AddNewPresentation([NotNull] string presentationKey, [NotNull] UIWorkItem targetWorkItem, bool notifyPresentationAdded);

		/// <summary>
		/// Adds a new <see cref="Presentation"/> to the target <see cref="UIWorkItem"/>.
		/// </summary>
		/// <param name="presentationKey">The key which references the presentation template definition 
		/// in the presentation configuration.</param>
		/// <param name="presentationTypeCatalogEntryKey">The key in the catalog that defines the type of the presentation that is going to be added.</param>
		/// <param name="targetWorkItem">The <see cref="UIWorkItem"/> which is the parent 
		/// of the presentation you want to add.</param>
		/// <returns>The created <see cref="IPresentation"/>.</returns>
		[NotNull]
		[ContractAnnotation( "presentationKey:null => halt; presentationTypeCatalogEntryKey:null => halt; targetWorkItem:null => halt" )]
        IPresentation AddNewPresentation([NotNull] string presentationKey, [NotNull] string presentationTypeCatalogEntryKey, [NotNull] UIWorkItem targetWorkItem);
		
		/// <summary>
		/// Adds a new <see cref="IPresentation"/> to the target <see cref="UIWorkItem"/> and optionally
		/// notifies that this presentation was added.
		/// </summary>
		/// <param name="presentationKey">The key which references the presentation template definition 
		/// in the presentation configuration.</param>
		/// <param name="presentationTypeCatalogEntryKey">The key in the catalog that defines the type of the presentation that is going to be added.</param>
		/// <param name="targetWorkItem">The <see cref="UIWorkItem"/> which is the parent 
		/// of the presentation you want to add.</param>
		/// <param name="notifyPresentationAdded"></param>
		/// <returns>The created <see cref="IPresentation"/>.</returns>
		[NotNull]
		[ContractAnnotation( "presentationKey:null => halt; presentationTypeCatalogEntryKey:null => halt; targetWorkItem:null => halt" )]
        IPresentation AddNewPresentation([NotNull] string presentationKey, [NotNull] string presentationTypeCatalogEntryKey, [NotNull] UIWorkItem targetWorkItem, bool notifyPresentationAdded);

		/// <summary>
		/// Adds a new <see cref="IPresentation"/> to the target <see cref="UIWorkItem"/>.
		/// </summary>
		/// <param name="presentationKey">The key which references the presentation template definition 
		/// in the presentation configuration.</param>
		/// <param name="presentationType">The type of the presentation that is going to be added.</param>
		/// <param name="targetWorkItem">The <see cref="UIWorkItem"/> which is the parent 
		/// of the presentation you want to add.</param>
		/// <returns>The created <see cref="IPresentation"/>.</returns>
		[NotNull]
		[ContractAnnotation( "presentationKey:null => halt; presentationType:null => halt; targetWorkItem:null => halt" )] 
        IPresentation AddNewPresentation([NotNull] string presentationKey, [NotNull] Type presentationType, [NotNull] UIWorkItem targetWorkItem);
		
		/// <summary>
		/// Adds a new <see cref="IPresentation"/> to the target <see cref="UIWorkItem"/> and optionally
		/// notifies that this presentation was added.
		/// </summary>
		/// <param name="presentationKey">The key which references the presentation template definition 
		/// in the presentation configuration.</param>
		/// <param name="presentationType">The type of the presentation that is going to be added.</param>
		/// <param name="targetWorkItem">The <see cref="UIWorkItem"/> which is the parent 
		/// of the presentation you want to add.</param>
		/// <param name="notifyPresentationAdded"></param>
		/// <returns>The created <see cref="IPresentation"/>.</returns>
		[NotNull]
		[ContractAnnotation( "presentationKey:null => halt; presentationType:null => halt; targetWorkItem:null => halt" )]
        IPresentation AddNewPresentation([NotNull] string presentationKey, [NotNull] Type presentationType, [NotNull] UIWorkItem targetWorkItem, bool notifyPresentationAdded);

		/// <summary>
		/// Adds a new <see cref="IPresentation"/> to the target <see cref="UIWorkItem"/>.
		/// </summary>
		/// <param name="presentationKey">The key which references the presentation template definition 
		/// in the presentation configuration.</param>
		/// <param name="targetWorkItem">The <see cref="UIWorkItem"/> 
		/// which is the parent of the presentation you want to add from a template or existing instance.</param>
		/// <param name="presentationTemplateKey">the key of the existing presentation from which the new presentation will be created. This parameter may also point to a template presentation key that is stored in the <see cref="IPresentationManager"/>'s presentation templates</param>
		/// <returns>The created <see cref="IPresentation"/>.</returns>
		/// <remarks>
		/// Allows to add presentations with shared settings.
		/// </remarks>
		[CanBeNull]
		[ContractAnnotation( "presentationKey:null => halt; targetWorkItem:null => halt; presentationTemplateKey:null => halt" )] 
        IPresentation AddNewPresentationFromTemplate([NotNull] string presentationKey, [NotNull] UIWorkItem targetWorkItem, [NotNull] string presentationTemplateKey);

		/// <summary>
		/// Gets the <see cref="IPresentation"/> with the specified key from the target <see cref="UIWorkItem"/>.
		/// </summary>
		/// <param name="presentationKey">The key of the presentation.</param>
		/// <param name="targetWorkItem">The <see cref="UIWorkItem"/> which holds the presentation.</param>
		/// <returns>The found <see cref="IPresentation"/>.</returns>
		[CanBeNull]
		[ContractAnnotation( "presentationKey:null => halt; targetWorkItem:null => halt" )]
        IPresentation GetPresentation([NotNull] string presentationKey, [NotNull] UIWorkItem targetWorkItem);

		/// <summary>
		/// Removes the specified <see cref="IPresentation"/> from the target <see cref="UIWorkItem"/>.
		/// </summary>
		/// <param name="presentationToRemove">The presentation to be removed.</param>
		/// <param name="targetWorkItem">The <see cref="UIWorkItem"/> which holds the presentation.</param>
		[ContractAnnotation( "presentationToRemove:null => halt; targetWorkItem:null => halt" )]
        void RemovePresentation([NotNull] IPresentation presentationToRemove, [NotNull] UIWorkItem targetWorkItem);

		/// <summary>
		/// Removes the <see cref="IPresentation"/> with the specified key from the target <see cref="UIWorkItem"/>.
		/// </summary>
		/// <param name="presentationToRemoveKey">The key of the presentation to be removed.</param>
		/// <param name="targetWorkItem">The <see cref="UIWorkItem"/> which holds the presentation.</param>
		[ContractAnnotation( "presentationToRemoveKey:null => halt; targetWorkItem:null => halt" )]
        void RemovePresentation([NotNull] string presentationToRemoveKey, [NotNull] UIWorkItem targetWorkItem);

		#region UpdateProperties

		/// <summary>
		/// Updates all the presentations that are managed within this manager.
		/// </summary>
		void UpdatePresentations();

		/// <summary>
		/// Updates all the presentations that are managed within this manager.
		/// </summary>
		/// <param name="configurationContext">The <see cref="IConfigurationContext"/>
		/// which has to be used. If no one is given, the path for the Default Configurationcontext is used.</param>
		/// <param name="updateOnlyEmptyPresentations">Specifies whether updating should be limited to 
		/// empty presentations (ones without any resource properties being resolved).</param>
		void UpdatePresentations([CanBeNull] IConfigurationContext configurationContext,
						bool updateOnlyEmptyPresentations);

		/// <summary>
		/// Updates all the presentations that are managed within this manager.
		/// </summary>
		/// <param name="resourceDataHandlerKey">Reference to a resource data handler which contains default data.</param>
		void UpdatePresentations(string resourceDataHandlerKey);

		/// <summary>
		/// Updates all the presentations that are managed within this manager.
		/// </summary>
		/// <param name="resourceDataHandlerKey">Reference to a resource data handler which contains default data.</param>
		/// <param name="configurationContext">The <see cref="IConfigurationContext"/>
		/// which has to be used. If no one is given, the path for the Default Configurationcontext is used.</param>
		/// <param name="updateOnlyEmptyPresentations">Specifies whether updating should be limited to 
		/// empty presentations (ones without any resource properties being resolved).</param>
		void UpdatePresentations(string resourceDataHandlerKey,
						[CanBeNull] IConfigurationContext configurationContext, bool updateOnlyEmptyPresentations);

		/// <summary>
		/// Updates all the presentations that are managed within this manager.
		/// </summary>
		/// <param name="resourceDataHandlerKey">Reference to a resource data handler which contains default data.</param>
		/// <param name="searchResourceDataHandlerFallbackChain">Specifies whether updating to 
		/// include resource handlers which resides in the fallback chain of the resource data handler 
		/// reference. The id of such fallbacks are the ancestors containing hirarchical ids of this id.</param>
		void UpdatePresentations(string resourceDataHandlerKey,
						bool searchResourceDataHandlerFallbackChain);

		/// <summary>
		/// Updates all the presentations that are managed within this manager.
		/// </summary>
		/// <param name="resourceDataHandlerKey">Reference to a resource data handler which contains default data.</param>
		/// <param name="configurationContext">The <see cref="IConfigurationContext"/>
		/// which has to be used. If no one is given, the path for the Default Configurationcontext is used.</param>
		/// <param name="searchResourceDataHandlerFallbackChain">Specifies whether updating to 
		/// include resource handlers which resides in the fallback chain of the resource data handler 
		/// reference. The id of such fallbacks are the ancestors containing hirarchical ids of this id.</param>
		/// <param name="updateOnlyEmptyPresentations">Specifies whether updating should be limited to 
		/// empty presentations (ones without any resource properties being resolved).</param>
		void UpdatePresentations(string resourceDataHandlerKey, bool searchResourceDataHandlerFallbackChain,
						[CanBeNull] IConfigurationContext configurationContext, bool updateOnlyEmptyPresentations);

		#endregion
		
		/// <summary>
		/// Registers the unhandled exception handler provided as parameter.
		/// </summary>
		/// <param name="unhandledHandler">Thread exception handler</param>
		void RegisterThreadUnhandledExceptionHandler(ThreadExceptionEventHandler unhandledHandler);

        // UI Independent events
		/// <summary>
		/// Occurs when a new <see cref="IPresentation"/> has been added to this manager.
		/// </summary>
		event EventHandler<Torderel.Framework.EventModel.DataEventArgs<IPresentation>> PresentationAdded;
	}
}
