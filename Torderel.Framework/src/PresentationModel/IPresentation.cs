using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

using Torderel.Framework.Collections;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;


namespace Torderel.Framework.PresentationModel
{
    /// <summary>
    /// This interface represents an UI-framework independent decription of an <see cref="ISmartPart"/> with all it's properties.
    /// An example for the implementation of <see cref="IPresentation"/> is Torderel.Framework.PresentationModel.Presentation.
    /// A <see cref="IPresentation"/> is added to a <see cref="IUIWorkItem.Presentations">UIWorkItems.Presentations</see>.
    /// If you use the Torderel.Framework.PresentationModel.SmartPartsPlugIn the <see cref="IPresentation"/> will be associated with 
    /// a <see cref="ISmartPart"/> (it's platform object) by it's key. That means that you should only use existing <see cref="IPresentation">Presentations</see>
    /// to show your <see cref="ISmartParts">ISmartParts</see> to the user.
    /// </summary>
    public interface IPresentation : IKeyedObject
    {
        #region Visual properties
        /// <summary>
        /// Returns or sets the small image representing this <see cref="IPresentation"/>.
        /// The <see cref="Image"/> is for example displayed in menu-items.
        /// </summary>
        Image Image { get; set; }

        /// <summary>
        /// Returns or sets the big image representing this <see cref="IPresentation"/>.
        /// The <see cref="LargeImage"/> is for example displayed in the big-buttons of a ribbon.
        /// </summary>
        Image LargeImage { get; set; }

        /// <summary>
        /// Returns or sets the text of the <see cref="IPresentation"/>.
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// Returns or sets the tooltip of the <see cref="IPresentation"/>.
        /// The <see cref="Hint"/> is for example displayed in a tooltip container or below the caption of a big-button of a ribbon. 
        /// </summary>
        string Hint { get; set; }

        /// <summary>
        /// Returns or sets whether the platform dependend representation of the <see cref="IPresentation"/> should be displayed or hidden (e.g. <see cref="Image"/>...).
        /// </summary>
        bool Visible { get; set; }
        #endregion

        #region Resource handling
        /// <summary>
        /// This property returns the key of a <see cref="IResourceHandler"/> that is registered at the <see cref="IPresentationManager"/> or sets it.
        /// This can be the reference for different kinds of resources. 
        /// These resources are evaluated for specified properties of the <see cref="IPresentationManager"/>
        /// that supports the use of resources. The properties to set must be annotated with the attribute <see cref="ResourceIdentifierAttribute"/>.
        /// </summary>
        string ResourceDataHandlerRef { get; set; }
        #endregion

        #region Other properties
        /// <summary>
        /// Returns the presentation manager this presentation belongs to.
        /// The <see cref="IPresentationManager"/> provides platform dependend services like a messagebox-service.
        /// </summary>
        IPresentationManager Manager { get; }

        /// <summary>
        /// This event is fired when ever a property of the <see cref="IPresentation"/> changes.
        /// </summary>
        event EventHandler<PropertyChangedEventArgs> PropertyChanged;

		#endregion // Other properties

        #region Presentation bindings methods
		/// <summary>
		/// Gets all <see cref="IPresentationBinding"/>s with all their respective key value pairs.
		/// </summary>
		/// <value>PresentationBindings</value>
		[NotNull]
		ReadOnlyCollection<IPresentationBinding> PresentationBindings { get; }
		
		/// <summary>
		/// Allocates a new <see cref="IPresentationBinding">IPresentationBindings</see> and adds it to the binding collection.
		/// </summary>
		/// <param name="target">Binding target</param>
		/// <param name="targetPropertyName">Name of the property of the target that is modified by the binding</param>
		/// <param name="sourcePropertyName">Name of the property of the <see cref="Presentation"/> that drives the binding</param>
		/// <returns>Allocated <see cref="IPresentationBinding"/></returns>
		/// <remarks>
		/// Resembles a post-processing for automaticaly created bindings.
		/// </remarks>
		[NotNull]
		IPresentationBinding AddNewPresentationBinding(object target, string targetPropertyName, string sourcePropertyName);

		/// <summary>
		/// Adds a new <see cref="IPresentationBinding"/> to the collection.
		/// </summary>
		/// <param name="presentationAdapter"></param>
		/// <returns><see cref="IPresentationBinding"/></returns>
		/// <remarks>
		/// Supposed to be used by manual bindings.
		/// </remarks>
		[NotNull]
        [ContractAnnotation( "presentationAdapter:null => halt" )]
        IPresentationBinding AddNewPresentationBinding([NotNull] IPresentationAdapter presentationAdapter);

		/// <summary>
		/// Gets a contained <see cref="IPresentationBinding"/> identified by key.
		/// </summary>
		/// <param name="key">Identification key</param>
		/// <returns><see cref="IPresentationBinding"/>s key</returns>
		[Pure]
		[CanBeNull]
		IPresentationBinding GetPresentationBinding(string key);

		/// <summary>
		/// Removes a specified <see cref="IPresentationBinding"/>.
		/// </summary>
		/// <param name="presentationBindingToRemove"></param>
		[ContractAnnotation( "presentationBindingToRemove:null => halt" )]
        void RemovePresentationBinding([NotNull] IPresentationBinding presentationBindingToRemove);

		/// <summary>
		/// Removes a specified <see cref="IPresentationBinding"/> identified by key.
		/// </summary>
		/// <param name="key">Removal key</param>
		[ContractAnnotation( "key:null => halt" )] 
        void RemovePresentationBinding([NotNull] string key);
		#endregion // Presentation bindings methods

        #region IPresentation Members

        /// <summary>
        /// Updates Binding targets of a presentation object by updating properties
        /// which are annotated with the <see cref="ResourceIdentifierAttribute"/> and which currently
        /// have no resource value. The resource values are fetched from the <see cref="IResourceDataHandler"/> 
        /// indirectly provided by the <see cref="IPresentation"/>'s <see cref="IPresentationManager"/>.
        /// For the internal <see cref="IResourceDataHandler"/> reference the 
        /// <see cref="IPresentation.ResourceDataHandlerRef"/> property is used.
        /// </summary>
        void Update();

        /// <summary>
        /// This method updates resources of a presentation object.
        /// </summary>
        void UpdateResourceDataBinding();

        /// <summary>
        /// Updates Binding targets of a presentation object by updating properties
        /// which are annotated with the <see cref="ResourceIdentifierAttribute"/> and which currently
        /// have no resource value. The resource values are fetched from the <see cref="IResourceDataHandler"/> 
        /// that associated with the <see cref="Framework.PresentationModel.IPresentationManager"/>.
        /// This method facilitates use of a different <see cref="IResourceDataHandler"/> from that 
        /// indirectly referenced by <see cref="IPresentation.ResourceDataHandlerRef"/>.
        /// </summary>
        /// <param name="resourceDataHandlerKey">Reference to a <see cref="IResourceDataHandler"/> which provides resource values.</param>
        void Update(string resourceDataHandlerKey);

        /// <summary>
        /// Updates Binding targets of a presentation object by updating properties
        /// which are annotated with the <see cref="ResourceIdentifierAttribute"/> and which currently
        /// have no resource value. The resource values are fetched from the <see cref="IResourceDataHandler"/> 
        /// that associated with the <see cref="IPresentationManager"/>.
        /// This method facilitates use of a different <see cref="IResourceDataHandler"/> from that 
        /// indirectly referenced by <see cref="ResourceDataHandlerRef"/>.
        /// </summary>
        /// <param name="resourceDataHandlerKey">Key that refers to <see cref="IResourceDataHandler"/>
        /// which provides resource data.</param>
        /// <param name="useFallback">Specifies whether to search the <see cref="IResourceDataHandler"/> 
        /// fallback-chain for resources.</param>
        void Update(string resourceDataHandlerKey, bool useFallback);

        /// <summary>
        /// Overloaded. Updates supplied resources of a presentation object by updating properties
        /// which are annotated with the <see cref="ResourceIdentifierAttribute"/> and which currently
        /// have no resource value. The resource values are fetched from the <see cref="IResourceDataHandler"/> 
        /// that associated with the <see cref="IPresentationManager"/>.
        /// </summary>
        /// <param name="resourceDataHandlerKey">Key that refers to <see cref="IResourceDataHandler"/>
        /// which provides resource data.</param>
        void UpdateResourceDataBinding(string resourceDataHandlerKey);

        /// <summary>
        /// Overloaded. Updates supplied resources of a presentation object.
        /// </summary>
        /// <param name="resourceDataHandlerKey">Key that refers to an <see cref="IResourceDataHandler"/>
        /// which provides resource data.</param>
        /// <param name="useFallback">Specifies whether to search the <see cref="IResourceDataHandler"/> 
        /// fallback-chain for resources.</param>
        void UpdateResourceDataBinding(string resourceDataHandlerKey, bool useFallback);
        #endregion
    }
}
