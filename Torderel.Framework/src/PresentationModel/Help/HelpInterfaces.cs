using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PresentationModel.Help
{
    /// <summary>
    /// The reference of a help info to one help link, optionally switched by help states
    /// (<see cref="HelpLinkRef"/>).
    /// </summary>
    public interface IHelpLinkRef
    {
        string Key { get; }

        IHelpInfo Parent { get; }

        /// <summary>The link as configured, without looking at states or conditions.</summary>
        IHelpLink HelpLinkWithoutState { get; }

        /// <summary>The link valid for the current help states; null when a condition fails.</summary>
        IHelpLink HelpLink { get; }

        string PresentationRef { get; }

        bool IsContextHelp { get; }

        bool IsHelpPanel { get; }

        [CanBeNull]
        ReadOnlyCollection<IHelpStateLinkRef> HelpStateLinkRefs { get; }

        [CanBeNull]
        ReadOnlyCollection<IHelpStateCondition> HelpStateConditions { get; }

        IHelpStateLinkRef AppendNewHelpStateLinkRef(HelpState helpState, string helpStateKey, object helpStateValue, IHelpLink helpStateLink);

        void RemoveHelpStateLinkRef(IHelpStateLinkRef removeObject);

        IHelpStateCondition AppendNewHelpStateCondition(HelpState helpState, string helpStateKey, object helpStateValue, CompareOperator compareOperator);

        void RemoveHelpStateCondition(IHelpStateCondition removeObject);
    }

    /// <summary>
    /// A link used instead of the link ref's own one while a help state holds a value.
    /// </summary>
    public interface IHelpStateLinkRef
    {
        IHelpLink HelpLink { get; }

        IHelpLinkRef Parent { get; }

        HelpState HelpState { get; }

        string HelpStateKey { get; }

        object HelpStateValue { get; }

        bool IsHelpStateActive { get; }
    }

    /// <summary>
    /// A condition on a help state that must hold for a link ref to be shown.
    /// </summary>
    public interface IHelpStateCondition
    {
        bool IsHelpCondition { get; }
    }

    /// <summary>
    /// The object help was requested for, with where and how it was requested.
    /// </summary>
    public interface IHelpObjectInfo
    {
        object HelpObject { get; }

        Point? MousePosition { get; }

        bool? F1Help { get; }
    }

    /// <summary>
    /// The help id of a sub object (e.g. a control) of an adapted object.
    /// </summary>
    public interface ISubObjectHelpInfo
    {
        string ObjectId { get; }

        string ObjectHelpId { get; }

        bool HelpCommand { get; }
    }

    /// <summary>
    /// Answers the platform questions about help objects (forms, sub objects, focus) for the help
    /// manager.
    /// </summary>
    public interface IHelpObjectResolver
    {
        [CanBeNull]
        object FindForm(object helpObject);

        bool IsForm(object helpObject);

        string GetHelpObjectId(object helpObject);

        [NotNull]
        IList<object> GetSubObjectList(object helpObject);

        [CanBeNull]
        object GetFocusedObject(object helpObject);
    }

    /// <summary>
    /// The help service: holds the help data (infos, links, states, adapters) and the platform
    /// provider that shows the help.
    /// </summary>
    public interface IHelpManager : IHelpDataHandler
    {
        IHelpProvider HelpProvider { get; }

        IHelpObjectResolver HelpObjectResolver { get; }

        string GetHelpObjectId(object helpItem);

        bool HasHelpObjectId(object helpItem, string itemId);
    }

    /// <summary>
    /// Connects the help objects of a platform (Windows Forms, ...) with the help manager
    /// (<see cref="HelpProviderBase"/>).
    /// </summary>
    public interface IHelpProvider
    {
        IHelpManager HelpManager { get; }

        object PlatformObject { get; }

        event EventHandler<HelpControlEventArgs> HelpControlEntered;

        event EventHandler<HelpControlEventArgs> HelpControlLeft;

        void SetProperty<TType>(string propertyName, object propertyValue);

        TType GetProperty<TType>(string propertyName);

        void Attach(IHelpObjectAdapter itemToAttach);

        void Detach(IHelpObjectAdapter itemToDetach);

        void Bind(object helpItem, IHelpInfo helpInfo);

        void Bind(object helpItem, string helpKey);

        void Unbind(object helpItem);

        bool IsBound(object helpItem);

        void ShowHelp(object helpItem, string helpNamespace, ContextHelpCommand helpCommand, HelpProviderExtraInfo extendedInfo);

        void ActivateContextHelp(object helpItem);

        bool ExecuteHelpLink(IHelpObjectInfo helpObjectInfo, IHelpLink helpLink);
    }

    /// <summary>
    /// Adapts an object of the user interface (a form, a view) to the help system
    /// (<see cref="HelpObjectAdapterBase"/>).
    /// </summary>
    public interface IHelpObjectAdapter
    {
        string Key { get; }

        IHelpDataHandler Parent { get; }

        IHelpManager HelpManager { get; }

        UIWorkItem WorkItem { get; }

        object AdaptedObject { get; }

        object ParentForm { get; }

        string ObjectHelpId { get; }

        string ObjectId { get; }

        IList<ISubObjectHelpInfo> SubObjectHelpInfos { get; }

        IHelpObjectAdapter NormalizedHelpObjectAdapter { get; }

        bool IsNormalizedHelpObjectAdapter { get; }

        bool IsMainAdapter { get; }

        bool HelpSupportActive { get; }

        bool AutoDetectAddedObjects { get; }

        IDictionary<object, string> HelpInfos { get; }

        event EventHandler<HelpControlEventArgs> HelpControlEntered;

        event EventHandler<HelpControlEventArgs> HelpControlLeft;

        event EventHandler<ExtendedHelpEventArgs> HelpRequested;

        string GetHelpObjectId(object helpItem);

        bool HasHelpObjectId(object helpItem, string itemId);

        void AttachHelpSupport();

        void DetachHelpSupport();

        void StartHelpSupport();

        void TerminateHelpSupport();

        void SendObjectActivateEvent(object activatedItem);

        void SendObjectDeactivateEvent(object deactivatedItem);

        string GetSubObjectHelpId(string objectId);

        void AdapterObjectHelpRequest();

        object GetSubObject(string subItemId);

        void AddSubObjectHelpSupport(object subItem, string subItemHelpId, bool isHelpCommand);

        void RemoveSubObjectHelpSupport(object subItem);

        ISubObjectHelpInfo AddNewSubObjectHelpInfo(string subItemId, string subItemHelpId, bool isHelpCommand);

        bool IsChildObject(object item);
    }
}
