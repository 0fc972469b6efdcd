using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Framework.PresentationModel.Help
{
   /// <summary>
    /// Adapts Help to an UI-object or an sub-object of the presentation framework. Objects might also be controls, forms or other GUI-objects.
    /// </summary>
    /// <seealso href="LibKeyHelpEventHandlingSec"/>
    /// <remarks>
    /// Base class for all Help-object adapters. The Help-object adapters are the interface between the Help-system and the UI-objects in the presentation framework.
    /// The adapters are providing the necessary event-handling and HelpRequest-source and shift the control back to the Help-system based on the installed Help-Hierachie in the .net- and presentation framework-context.
    /// </remarks>
    [SuppressMessage("Microsoft.MaintainabilityRules", "SA1503:BracesMustNotBeOmitted", Justification = "Refactored code should not be touched")]
    public abstract class HelpObjectAdapterBase : IHelpObjectAdapter, IKeyedObject, IDisposable
    {
        /// <summary>
        /// HelpDataCreationKey and CreationParameterKey share the value "key".
        /// </summary>
        public const string HelpDataCreationKey = "key";

        public const string HelpDataCreationParameters = "parameters";

        public const string HelpDataFileParameter = "fileName";

        public const string HelpDataAssemblyParameter = "assemblyName";

        public const string HelpDataSectionParameter = "sectionName";

        public const string HelpDataCreationConfigurationContextParameter = "configurationContext";


        public const string CreationParameterParent = "parent";


        public const string CreationParameterKey = "key";

        public const string CreationParameterAdaptedObjectId = "adaptedItemId";

        public const string CreationParameterAdditionalParameters = "additionalParameters";


        public const string CreationParameterAdaptedObjectHelpId = "objectHelpId";


        public const string CreationParameterSubObjectHelpInfos = "subObjectHelpInfos";

        /// <summary>
        /// These locator names have the same values as the matching CreationParameter constants.
        /// </summary>
        protected const string CreationLocatorSubObjectHelpInfos = "subObjectHelpInfos";

        protected const string CreationLocatorObjectHelpId = "objectHelpId";


        private readonly string key;

        private IHelpObjectAdapter normalizedHelpObjectAdapter;

        private bool? isMainAdapter;


        private UIWorkItem workItem;


        private IList<ISubObjectHelpInfo> subObjectHelpInfos;


        private IDictionary<object, string> subObjectsWithOwnHelp;


        private string objectHelpId;

        private string adaptedItemId;

        /// <summary>
        /// flag determines wheter its is necessary to send a simple help event (in case of a in and out event applications motion)
        /// </summary>
        private bool isEntered;

        private IHelpManager helpManager;

        private IHelpDataHandler parent;

        private bool helpSupportActive;


        private bool autoDetectAddedObjects;

        private object parentForm;

        private object adaptedItem;

        private object mainWindow;

        private HelpControlEventArgs.ControlEventLevel? eventLevel;

        private IDictionary<object, string> helpInfos;

        protected HelpObjectAdapterBase(IHelpDataHandler parent, [NotNull]string key, [NotNull]string adaptedItemId, [NotNull]IDictionary<string, object> additionalParameters, IHelpManager helpManager, UIWorkItem workItem)
        {
            this.parent = parent;
            // The key must be stored before ThrowIfParametersNotCorrect runs, because that method
            // puts this.key into its exception message.
            this.key = key;
            Guard.ArgumentNotNullOrEmptyString(key, "key");
            Guard.ArgumentNotNull(adaptedItemId, CreationParameterAdaptedObjectId);
            Guard.ArgumentNotNull(additionalParameters, CreationParameterAdditionalParameters);
            ThrowIfParametersNotCorrect(additionalParameters);
            this.adaptedItemId = adaptedItemId;
            // Passing the count check does not guarantee these two keys exist. The dictionary
            // indexer throws KeyNotFoundException if objectHelpId or subObjectHelpInfos is
            // missing. A value of the wrong type becomes null through 'as'.
            this.objectHelpId = additionalParameters[HelpObjectAdapterBase.CreationParameterAdaptedObjectHelpId] as string;
            // The list is copied, so later Add and Remove calls and the Clear in Dispose never
            // touch the caller's list. A missing or non-list value gives an empty list.
            var subObjectHelpInfoList = additionalParameters[HelpObjectAdapterBase.CreationParameterSubObjectHelpInfos] as IList<ISubObjectHelpInfo>;
            if (subObjectHelpInfoList != null)
            {
                this.subObjectHelpInfos = new List<ISubObjectHelpInfo>(subObjectHelpInfoList);
            }
            else
            {
                this.subObjectHelpInfos = new List<ISubObjectHelpInfo>();
            }
            this.helpManager = helpManager;
            this.workItem = workItem;
            // New objects are detected automatically unless this is turned off.
            this.autoDetectAddedObjects = true;
        }

        /// <inheritdoc />
        public IHelpObjectAdapter NormalizedHelpObjectAdapter
        {
            get
            {
                // The normalized adapter is resolved once and then cached. The last adapter in
                // Parent with the same normalized key supplies its own cached value, which may be
                // null. Every such adapter must derive from this class, or the cast throws. Parent
                // must be set while nothing is cached yet.
                if (this.normalizedHelpObjectAdapter == null)
                {
                    string normalizedKey = HelpObjectAdapterBase.GetNormalizedAdapterKey(this.Key);
                    foreach (var pair in this.Parent.HelpObjectAdapters)
                    {
                        if (HelpObjectAdapterBase.GetNormalizedAdapterKey(pair.Value.Key) == normalizedKey)
                        {
                            // If none of the matches had a cached value yet, the field stays null
                            // and the fallback below makes this adapter its own normalized
                            // adapter.
                            this.normalizedHelpObjectAdapter = ((HelpObjectAdapterBase)pair.Value).normalizedHelpObjectAdapter;
                        }
                    }
                }

                if (this.normalizedHelpObjectAdapter == null)
                {
                    this.normalizedHelpObjectAdapter = this;
                }

                return this.normalizedHelpObjectAdapter;
            }
        }

        /// <inheritdoc />
        public bool IsNormalizedHelpObjectAdapter
        {
            get { return this.NormalizedHelpObjectAdapter == this ? true : false; }
            set
            {
                // The assigned value is not read. Any assignment makes this adapter the normalized
                // adapter for every adapter in Parent whose key has the same normalized form.
                this.normalizedHelpObjectAdapter = this;
                string normalizedKey = HelpObjectAdapterBase.GetNormalizedAdapterKey(this.Key);
                foreach (var pair in this.Parent.HelpObjectAdapters)
                {
                    if (HelpObjectAdapterBase.GetNormalizedAdapterKey(pair.Value.Key) == normalizedKey)
                    {
                        var adapter = pair.Value as HelpObjectAdapterBase;
                        if (adapter != null)
                        {
                            adapter.normalizedHelpObjectAdapter = this;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Gets help manager which stand as super class on top of the help-object-adapter.
        /// </summary>
        /// <value>
        /// The help manager.
        /// </value>
        public IHelpManager HelpManager
        {
            get
            {
                return this.helpManager;
            }
        }

        /// <summary>
        /// Gets work item the help belongs to.
        /// </summary>
        /// <value>
        /// The work item.
        /// </value>
        public UIWorkItem WorkItem
        {
            get
            {
                return this.workItem;
            }
        }

        /// <summary>
        /// Gets main window (form) of the application.
        /// </summary>
        /// <value>
        /// The main window.
        /// </value>
        public object MainWindow
        {
            get
            {
                // The main window is cached once it is found. Without a shell service or shell,
                // the lookup is repeated on every access.
                if (this.mainWindow == null)
                {
                    var shellProvidingWorkItem = this.WorkItem.Services.Get<IShellWorkItem>(false);
                    if (shellProvidingWorkItem != null && shellProvidingWorkItem.Shell != null)
                    {
                        this.mainWindow = shellProvidingWorkItem.Shell.MainWindow.PlatformObject;
                    }
                }

                return this.mainWindow;
            }
        }


        /// <summary>
        /// Gets parent help data handler of the help-format.
        /// </summary>
        /// <value>
        /// The parent.
        /// </value>
        public IHelpDataHandler Parent
        {
            get
            {
                return this.parent;
            }
        }


        /// <summary>
        /// Gets or sets adapted object the Help-internal system installed this help-object adapter for.
        /// </summary>
        /// <value>
        /// The object of the adapted object.
        /// </value>
        public object AdaptedObject
        {
            get
            {
                return this.adaptedItem;
            }

            set
            {
                this.adaptedItem = value;
            }
        }


        /// <summary>
        /// Gets parent form of the adapted UI object.
        /// </summary>
        /// <value>
        /// The parent form.
        /// </value>
        public object ParentForm
        {
            get
            {
                // The form is cached once it is found; a null result is looked up again on the
                // next access.
                if (this.parentForm == null)
                {
                    this.parentForm = this.HelpManager.HelpObjectResolver.FindForm(this.AdaptedObject);
                }

                return this.parentForm;
            }
        }


        /// <summary>
        /// Gets a key identifying an object (an adapter-object) of the Help-system.
        /// </summary>
        /// <value>
        /// The key.
        /// </value>
        /// <remarks>
        /// The adapted object is identified using a unique key in the Help system.
        /// </remarks>
        public string Key
        {
            get
            {
                return this.key;
            }
        }

        /// <summary>
        /// Gets or sets identifies the help-data of an UI-object using a unique help-id.
        /// </summary>
        /// <value>
        /// The object help id.
        /// </value>
        /// <remarks>
        /// To identify the help data of the object the id can be used.
        /// </remarks>
        public string ObjectHelpId
        {
            get
            {
                return this.objectHelpId;
            }

            set
            {
                // A running adapter whose help id changes is cycled in this order: deactivate,
                // which sends Left with the old id; unregister everything; store the new id;
                // register again; activate, which sends Entered with the new id. Deactivation must
                // come before the assignment because it reads objectHelpId. A null value also
                // counts as a change. While inactive, or while the current id is empty, only the
                // field is set and no events are raised.
                if (!string.IsNullOrEmpty(this.objectHelpId) && this.HelpSupportActive
                    && !this.objectHelpId.Equals(value))
                {
                    this.SendObjectDeactivateEvent(this.AdaptedObject);
                    this.UnregisterHelpObject(null);
                    this.objectHelpId = value;
                    this.RegisterHelpObject(null);
                    this.SendObjectActivateEvent(this.AdaptedObject);
                }
                else
                {
                    this.objectHelpId = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets identifies the object using a unique ID.
        /// </summary>
        /// <value>
        /// The object id.
        /// </value>
        public string ObjectId
        {
            get
            {
                return this.adaptedItemId;
            }

            set
            {
                this.adaptedItemId = value;
            }
        }

        /// <summary>
        /// Gets list with help-information for own registered sub-objects (that not have own adapters).
        /// </summary>
        /// <value>
        /// The sub object help infos.
        /// </value>
        public IList<ISubObjectHelpInfo> SubObjectHelpInfos
        {
            get
            {
                return this.subObjectHelpInfos;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether new registered objects will be automatically detected by help-system.
        /// </summary>
        /// <value>
        /// <c>true</c> if [automatic detect added objects]; otherwise, <c>false</c>.
        /// </value>
        /// <remarks>
        /// Objects will be either automatically detected by the Help-system (installed adapter) or will be indicated to the Help, in case the <see cref="AutoDetectAddedObjects"/> is false.
        /// </remarks>
        public bool AutoDetectAddedObjects
        {
            get
            {
                return this.autoDetectAddedObjects;
            }

            set
            {
                this.autoDetectAddedObjects = value;
            }
        }

        /// <inheritdoc />
        public string GetHelpObjectId(object helpItem)
        {
            // Help ids registered on this adapter take precedence over the manager's.
            if (this.HelpInfos.ContainsKey(helpItem))
            {
                return this.HelpInfos[helpItem];
            }
            else
            {
                return this.HelpManager.GetHelpObjectId(helpItem);
            }
        }

        /// <inheritdoc />
        public bool HasHelpObjectId(object helpItem, string itemId)
        {
            // Locally, any HelpInfos entry carrying itemId counts, whatever helpItem is; only
            // otherwise is the manager asked.
            if (this.HelpInfos.Values.Contains(itemId))
            {
                return true;
            }
            else
            {
                return this.HelpManager.HasHelpObjectId(helpItem, itemId);
            }
        }


        /// <summary>
        /// Gets or sets whether the object of the HelpObjectAdapter is some kind of main form.
        /// </summary>
        /// <value>
        /// MainForm.
        /// </value>
        public bool IsMainAdapter
        {
            get
            {
                // The result is computed once and cached, including when AdaptedObject is still
                // null. Assigning AdaptedObject later does not recompute it; only the setter does.
                if (!this.isMainAdapter.HasValue)
                {
                    bool isSdiFormSmartPart = false;
                    if (this.adaptedItem != null)
                    {
                        // The assignment inside the condition runs only when MainWindow differs
                        // from ParentForm, because || short-circuits. For an object on the main
                        // window, isSdiFormSmartPart stays false and the tool-window branch below
                        // decides.
                        if ((this.MainWindow == this.ParentForm) || (isSdiFormSmartPart = IsSdiFormSmartPart(this.adaptedItem)))
                        {
                            if (isSdiFormSmartPart)
                            {
                                // An SDI form smart part is the main adapter unless another
                                // adapter already owns its parent form.
                                var parentAdapter = this.helpManager.GetHelpObjectAdapter(this.ParentForm);
                                if (parentAdapter == null || parentAdapter == this)
                                {
                                    this.isMainAdapter = true;
                                }
                                else
                                {
                                    this.isMainAdapter = false;
                                }
                            }
                            else
                            {
                                // An object on the main window counts as main unless its parent is
                                // a main-level tool window.
                                object parentOfAdapted = this.GetParentObject(this.adaptedItem);
                                if (this.IsMainLevelToolWindow(parentOfAdapted, true))
                                {
                                    this.isMainAdapter = false;
                                }
                                else
                                {
                                    this.isMainAdapter = true;
                                }
                            }
                        }
                        else if (string.Compare(this.ObjectId, "MdiWorkspace.MdiForm", StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(this.ObjectId, "SdiWorkspace.SdiForm", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            this.isMainAdapter = true;
                        }
                        else
                        {
                            this.isMainAdapter = false;
                        }
                    }
                    else if (string.Compare(this.ObjectId, "MdiWorkspace.MdiForm", StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(this.ObjectId, "SdiWorkspace.SdiForm", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        this.isMainAdapter = true;
                    }
                    else
                    {
                        this.isMainAdapter = false;
                    }
                }

                return this.isMainAdapter.GetValueOrDefault();
            }

            set
            {
                this.isMainAdapter = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether help support is active or not.
        /// </summary>
        /// <value>
        /// <c>True</c> if [help support active]; otherwise, <c>false</c>.
        /// </value>
        /// <remarks>
        /// The <see cref="HelpSupportActive"/> will be set to true due the method <see cref="StartHelpSupport"/> and will be set to false due the method <see cref="TerminateHelpSupport"/>.
        /// </remarks>
        public bool HelpSupportActive
        {
            get { return this.helpSupportActive; }
            set { this.helpSupportActive = value; }
        }




        /// <summary>
        /// Gets the help infos.
        /// </summary>
        /// <value>
        /// The help infos.
        /// </value>
        public IDictionary<object, string> HelpInfos
        {
            get
            {
                if (this.helpInfos == null)
                {
                    this.helpInfos = new Dictionary<object, string>();
                }

                return this.helpInfos;
            }
        }

        /// <summary>
        /// Gets the own sub objects with help.
        /// </summary>
        /// <value>
        /// The own sub objects with help.
        /// </value>
        protected IDictionary<object, string> SubObjectsWithOwnHelp
        {
            get
            {
                if (this.subObjectsWithOwnHelp == null)
                {
                    this.subObjectsWithOwnHelp = new Dictionary<object, string>();
                }

                return this.subObjectsWithOwnHelp;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is HelpObject adapter entered.
        /// </summary>
        /// <value>
        /// <c>True</c> if this instance is entered; otherwise, <c>false</c>.
        /// </value>
        protected internal bool IsEntered
        {
            get { return this.isEntered; }
            set { this.isEntered = value; }
        }


        /// <summary>
        /// Gets the normalized key of a help object adapitor from its key.
        /// </summary>
        /// <param name="adapterKey">The key of a help object adapter.</param>
        /// <returns>The adapter normalized key.</returns>
        public static string GetNormalizedAdapterKey(string adapterKey)
        {
            if (string.IsNullOrEmpty(adapterKey))
            {
                return adapterKey;
            }

            string normalizedKey = adapterKey;
            if (adapterKey.Contains("@@@"))
            {
                // Only the text before the first '@' is kept once the separator is present. For
                // example "Grid@@@3f2a" gives "Grid", and "a@b@@@x" gives "a".
                normalizedKey = adapterKey.Split(new[] { '@' })[0];
            }

            return normalizedKey;
        }

        /// <summary>
        /// Gets an unique adapter key from its key or null.
        /// </summary>
        /// <param name="adapterKey">The key of the adapter or null.</param>
        /// <returns>The unique key value of the adapter.</returns>
        public static string GetUniqueAdapterKey(string adapterKey)
        {
            string normalizedKey = string.Empty;
            if (adapterKey != null)
            {
                normalizedKey = HelpObjectAdapterBase.GetNormalizedAdapterKey(adapterKey);
            }

            // The key is normalized first, so suffixes never stack: "Grid@@@g1" becomes
            // "Grid@@@g2" rather than "Grid@@@g1@@@g2". A null key yields "@@@" followed by a new
            // GUID.
            normalizedKey = normalizedKey + "@@@" + Guid.NewGuid().ToString();
            return normalizedKey;
        }

        public void AttachHelpSupport()
        {
            this.SubscribeHelpRequest();
        }

        public void DetachHelpSupport()
        {
            this.UnsubscribeHelpRequest();
        }

        #region HelpSupport Methods

        /// <summary>
        /// Starts help support.
        /// </summary>
        public void StartHelpSupport()
        {
            if (this.HelpSupportActive)
            {
                return;
            }


            // The flag is set before anything is attached, so a re-entrant call returns
            // immediately.
            this.HelpSupportActive = true;
            this.AttachHelpSupport();

            // The parent form is resolved again here even if one is cached, replacing any earlier
            // value.
            object parentItem = this.GetParentObject(this.adaptedItem);
            bool isMainLevelToolWindow = this.IsMainLevelToolWindow(parentItem, true);

            this.parentForm = this.HelpManager.HelpObjectResolver.FindForm(this.AdaptedObject);
            // Form closing and activation handlers are not attached for main-level tool windows,
            // so closing their form does not trigger TerminateHelpSupport.
            if (this.parentForm != null && !isMainLevelToolWindow)
            {
                RegisterFormEvents(this.parentForm);
            }

            this.RegisterControlEventsForHelpSupport();

            if (this.OnHelpSupportIsToStart != null)
            {
                this.OnHelpSupportIsToStart(this, new ExtendedHelpEventArgs(HelpEventType.HelpSupport, this.AdaptedObject));
            }
        }


        /// <summary>
        /// Terminates help support.
        /// </summary>
        public void TerminateHelpSupport()
        {
            // Repeated termination is a no-op.
            if (!this.HelpSupportActive)
            {
                return;
            }

            this.HelpSupportActive = false;
            // The final Left event is sent before the form and control handlers are removed, so
            // listeners see the leave. It is sent only if the adapted object is currently entered.
            HelpControlEventArgs.ControlEventLevel eventLevel = this.GetEventLevelFromControl(this.AdaptedObject);
            if (this.IsMainAdapter)
            {
                eventLevel = HelpControlEventArgs.ControlEventLevel.Application;
            }

            this.AdaptedObjectLeave(this.AdaptedObject, new HelpControlEventArgs(this.objectHelpId, null, eventLevel, HelpControlEventArgs.ControlEvent.Left));

            // The cached form is dropped so that the next resolution looks it up again.
            if (this.parentForm != null)
            {
                UnregisterFormEvents(this.parentForm);
                this.parentForm = null;
            }

            this.UnregisterControlEventsForHelpSupport();
            this.DetachHelpSupport();

            if (this.OnHelpSupportTerminating != null)
            {
                this.OnHelpSupportTerminating(this, new ExtendedHelpEventArgs(HelpEventType.HelpSupport, this.AdaptedObject));
            }

            // Terminating also disposes the adapter, which nulls HelpManager, WorkItem and Parent.
            // A later StartHelpSupport would then dereference a null HelpManager, so the adapter
            // cannot be restarted. The termination event still runs before this, while the adapted
            // object is set.
            this.Dispose();
        }

        /// <summary>
        /// Registers controls to the Help-system using a dictionary.
        /// </summary>
        public void RegisterControlEventsForHelpSupport()
        {
            // Forms are not watched for added or removed children.
            if (this.AutoDetectAddedObjects && !this.IsForm(this.AdaptedObject))
            {
                this.RegisterControlAddRemoveEvents(this.AdaptedObject);
            }

            // FillDictionary creates the field's dictionary if it is still null, through the ref
            // parameter.
            if (this.FillDictionary(null, ref this.helpInfos))
            {
                // The loop runs over a copy, so a binding or a handler it triggers may change
                // HelpInfos without breaking the enumeration.
                foreach (KeyValuePair<object, string> kvp in new Dictionary<object, string>(this.HelpInfos))
                {
                    this.RegisterControlEnterLeaveEvents(kvp.Key, kvp.Value);
                }
            }
        }

        /// <summary>
        /// Unregisters the controls from an help-object adapter and unregister the helpsupport from managed controls.
        /// </summary>
        public void UnregisterControlEventsForHelpSupport()
        {
            this.UnregisterControlAddRemoveEvents(this.AdaptedObject);
            // This loop runs over the live dictionary, so unbinding must not change HelpInfos.
            foreach (KeyValuePair<object, string> kvp in this.HelpInfos)
            {
                this.UnregisterControlEnterLeaveEvents(kvp.Key);
            }
        }
        /// <summary>
        /// Sends the object activate event.
        /// </summary>
        /// <param name="activatedItem">The activated item.</param>
        public void SendObjectActivateEvent(object activatedItem)
        {
            // The flag is cleared so that the AdaptedObjectEnter call made from activation is not
            // swallowed by its repeated-enter guard.
            if (this.isEntered)
            {
                this.isEntered = false;
            }

            this.AdaptedObjectActivate(activatedItem, EventArgs.Empty);
        }

        /// <summary>
        /// Sends the object deactivate event.
        /// </summary>
        /// <param name="deactivatedItem">The deactivated item.</param>
        public void SendObjectDeactivateEvent(object deactivatedItem)
        {
            this.AdaptedObjectDeactivate(deactivatedItem, EventArgs.Empty);
        }
        /// <summary>
        /// Method is used to get the help-object-id of a sub object (of an UI-object that is hooked-in into the help system). Uses a recursive way to search through the ISubObjectHelpInfos.
        /// </summary>
        /// <param name="objectId">The object id.</param>
        /// <returns>
        /// Help Object id.
        /// </returns>
        public string GetSubObjectHelpId(string objectId)
        {
            string objectHelpId = null;
            // An id unknown both here and to the manager falls back to the adapter's own help id.
            // A known id without a matching info, or with an empty help id, falls back the same
            // way.
            if (!this.HasHelpObjectId(this.AdaptedObject, objectId))
            {
                objectHelpId = this.ObjectHelpId;
            }
            else
            {
                foreach (ISubObjectHelpInfo subObjectHelpInfo in subObjectHelpInfos)
                {
                    // Sub-object ids are matched case-sensitively.
                    if (subObjectHelpInfo.ObjectId.Equals(objectId, StringComparison.Ordinal))
                    {
                        objectHelpId = subObjectHelpInfo.ObjectHelpId;
                        break;
                    }
                }

                if (string.IsNullOrEmpty(objectHelpId))
                {
                    objectHelpId = this.ObjectHelpId;
                }
            }

            return objectHelpId;
        }
        /// <summary>
        /// Method is used to initiate a help request from the help-object-adapter to the help-system.
        /// </summary>
        /// <remarks>
        /// The method will be used by a help request on the sub-object-level (of an UI-object that is hooked into the help system). In this case a help request is created in the help-system.
        /// </remarks>
        public void AdapterObjectHelpRequest()
        {
            ExtendedHelpEventArgs helpEventArgs = new ExtendedHelpEventArgs(HelpEventType.HelpRequest, this.AdaptedObject);
            this.AdapterObjectHelpRequest(helpEventArgs);
        }

        /// <summary>
        /// Method is used to initiate a help request from the help-object-adapter to the help-system using a given <see cref="ExtendedHelpEventArgs"/>.
        /// </summary>
        /// <remarks>
        /// It is possible to address the help-event for a special object of the application to the help-system if the object is explicit registered in the adapter.
        /// </remarks>
        /// <param name="eventArgs">The event args.</param>
        public void AdapterObjectHelpRequest(ExtendedHelpEventArgs eventArgs)
        {
            if (this.OnHelpRequested != null)
            {
                this.OnHelpRequested(this, eventArgs);
            }
        }

        /// <summary>
        /// Adapters the object help object added.
        /// </summary>
        /// <param name="eventArgs">The <see cref="ExtendedHelpEventArgs"/> instance containing the event data.</param>
        public void AdapterObjectHelpObjectAdded(ExtendedHelpEventArgs eventArgs)
        {
            if (this.OnHelpObjectAdded != null)
            {
                this.OnHelpObjectAdded(this, eventArgs);
            }
        }

        /// <summary>
        /// Adapters the object help object removed.
        /// </summary>
        /// <param name="eventArgs">The <see cref="ExtendedHelpEventArgs"/> instance containing the event data.</param>
        public void AdapterObjectHelpObjectRemoved(ExtendedHelpEventArgs eventArgs)
        {
            if (this.OnHelpObjectRemoved != null)
            {
                this.OnHelpObjectRemoved(this, eventArgs);
            }
        }
        /// <summary>
        /// Method is used to get a sub-object of the adapted object with the given object-id.
        /// </summary>
        /// <param name="subItemId">The subItemId wich is assigned to the help used ro fin subobject.</param>
        /// <returns>Found subobject with given subid.</returns>
        public object GetSubObject(string subItemId)
        {
            return this.FindSubObjectWithId(this.AdaptedObject, subItemId);
        }
        /// <summary>
        /// Method can be used to explicit register help-support for a sub-object.
        /// </summary>
        /// <param name="subItem">The subItem wich is to setup as new subitem to the help.</param>
        /// <param name="subItemHelpId">The subItemHelpId is the help id of the subItem wich is to setup as new subitem to the help.</param>
        /// <param name="isHelpCommand">if set to <c>true</c> [is help command].</param>
        /// <remarks>
        /// Usual the object detection is automatically done by the Help-system. In case of Controls hosted inside an UI container (Infragistics NetAdvantage-Grid or third party panels) it might be necessary to indicate how the adapter should handle the internal controls (inside the panel). It might be also necessary to indicate controls or objects outside the smart part (e.g. dialogs, popups). Use <see cref="IHelpObjectAdapter.AutoDetectAddedObjects"/> to disable the automatic object help detection.
        /// </remarks>
        public virtual void AddSubObjectHelpSupport(object subItem, string subItemHelpId, bool isHelpCommand)
        {
            // The info must be added before RegisterHelpObject, because collection finds a
            // sub-object's help id only through SubObjectHelpInfos.
            string itemId = this.HelpManager.HelpObjectResolver.GetHelpObjectId(subItem);
            this.AddNewSubObjectHelpInfo(itemId, subItemHelpId, isHelpCommand);
            this.RegisterHelpObject(subItem);
        }
        /// <summary>
        /// Removes help support from the specified sub object.
        /// </summary>
        /// <param name="subItem">The sub item.</param>
        /// <seealso cref="AddSubObjectHelpSupport"/>
        public virtual void RemoveSubObjectHelpSupport(object subItem)
        {
            string itemId = this.HelpManager.HelpObjectResolver.GetHelpObjectId(subItem);
            // The list is changed inside the loop, so the break right after Remove is required to
            // stop the enumeration.
            foreach (ISubObjectHelpInfo subItemInfo in this.SubObjectHelpInfos)
            {
                if (subItemInfo.ObjectId.Equals(itemId))
                {
                    // A help-command handler is detached before the info that requested it is
                    // removed.
                    if (subItemInfo.HelpCommand)
                    {
                        this.ResetSubObjectHelpCommandHandler(subItem);
                    }

                    this.SubObjectHelpInfos.Remove(subItemInfo);
                    this.UnregisterHelpObject(subItem);
                    break;
                }
            }
        }

        /// <summary>
        /// Adds a new SubObjectHelpInfo to the list.
        /// </summary>
        /// <param name="subItemId">The sub item id.</param>
        /// <param name="subItemHelpId">The sub item help id.</param>
        /// <param name="isHelpCommand">if set to <c>true</c> [is help command].</param>
        /// <returns>The added SubObjectHelpInfo, or the existing one with the same sub item id.</returns>
        public virtual ISubObjectHelpInfo AddNewSubObjectHelpInfo(string subItemId, string subItemHelpId, bool isHelpCommand)
        {
            // bool.ToString gives "True" or "False".
            string helpCommand = isHelpCommand.ToString();
            // A duplicate id returns the existing info; the new help id and command flag are
            // ignored apart from the warning.
            foreach (ISubObjectHelpInfo subItemInfo in this.SubObjectHelpInfos)
            {
                if (subItemInfo.ObjectId.Equals(subItemId))
                {
                    Tracer.Write(Level.Warning, HelpNamespace.TraceCategory, "WARNING: HelpObjectAdapterBase.AddNewSubObjectHelpInfo: SubItemId='{0}' already exists.", subItemInfo.ObjectId);
                    return subItemInfo;
                }
            }

            // The three values are registered as named string dependencies so the object builder
            // can supply them to the new instance. They are removed again once AddNew has built
            // it.
            DependencyResolutionLocatorKey helpIdResolutionLocatorKey = this.workItem.Items.RegisterDependency(typeof(string), "ObjectId", subItemId);
            DependencyResolutionLocatorKey objectHelpIdResolutionLocatorKey = this.workItem.Items.RegisterDependency(typeof(string), "ObjectHelpId", subItemHelpId);
            DependencyResolutionLocatorKey helpCommandResolutionLocatorKey = this.workItem.Items.RegisterDependency(typeof(string), "HelpCommand", helpCommand);
            // The concrete type is whichever type the type catalog has registered for
            // ISubObjectHelpInfo.
            Type type = this.workItem.Services.Get<ITypeCatalog>().GetRegisteredType(typeof(ISubObjectHelpInfo));
            ISubObjectHelpInfo newObjectHelpInfo = this.workItem.Items.AddNew(type) as ISubObjectHelpInfo;
            this.workItem.Items.UnregisterDependency(helpIdResolutionLocatorKey);
            this.workItem.Items.UnregisterDependency(objectHelpIdResolutionLocatorKey);
            this.workItem.Items.UnregisterDependency(helpCommandResolutionLocatorKey);
            this.SubObjectHelpInfos.Add(newObjectHelpInfo);
            return newObjectHelpInfo;
        }

        /// <summary>
        /// Called when on help button click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void OnHelpButtonClick(object sender, EventArgs e)
        {
            this.AdapterObjectHelpRequest();
        }

        /// <summary>
        /// Determines whether [is main window] [the specified form to check].
        /// </summary>
        /// <param name="formToCheck">The form to check.</param>
        /// <returns>
        ///       <c>true</c> if [is main window] [the specified form to check]; otherwise, <c>false</c>.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "formToCheck", Justification = "Form seems suitable here")]
        protected bool IsMainWindow(object formToCheck)
        {
            // The main adapter treats every form as its main window.
            if (this.IsMainAdapter)
            {
                return true;
            }

            if (this.MainWindow == formToCheck)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Method is used to get the control with its ID.
        /// </summary>
        /// <remarks>
        /// In case of the detection is been done manually this method is used to initiate the minor object.
        /// </remarks>
        /// <param name="control">The control wich is taken into account.</param>
        /// <param name="controlId">The controlId the control is connected with.</param>
        /// <returns>
        /// Null or the original adaption object.
        /// </returns>
        protected virtual object GetControlFromId(object control, string controlId)
        {
            // An empty id yields null. If several controls share the id, the first one the
            // dictionary enumerates is returned.
            if (string.IsNullOrEmpty(controlId))
            {
                return null;
            }

            return
                HelpInfos.Where(kvp => controlId.Equals(kvp.Value)).Select(kvp => kvp.Key)
                    .FirstOrDefault();
        }
        /// <summary>
        /// Recursive method to find and the sub-object with the given help-object-id.
        /// </summary>
        /// <param name="parentControl">The parent control.</param>
        /// <param name="objectId">The sub-object id.</param>
        /// <returns>
        /// Sub object with the corresponding client id (object-id).
        /// </returns>
        protected virtual object FindSubObjectWithId(object parentControl, string objectId)
        {
            if (string.IsNullOrEmpty(objectId))
            {
                return null;
            }

            // Only this adapter's HelpInfos are searched.
            if (this.HelpInfos.Values.Contains(objectId))
            {
                return
                    this.HelpInfos.Where(kvp => objectId.Equals(kvp.Value)).Select(kvp => kvp.Key)
                        .FirstOrDefault();
            }

            return null;
        }

        /// <summary>
        /// Subscribes the help requested event.
        /// </summary>
        protected abstract void SubscribeHelpRequest();

        /// <summary>
        /// Unsubscribes the help requested event.
        /// </summary>
        protected abstract void UnsubscribeHelpRequest();

        /// <summary>
        /// Gets a value indicating whether the given itemToQuery is a form.
        /// </summary>
        /// <param name="itemToQuery">The object to check.</param>
        /// <returns>
        /// 	<c>True</c> if this instance is form; otherwise, <c>false</c>.
        /// </returns>
        protected abstract bool IsForm(object itemToQuery);

        /// <summary>
        /// Determines whether the given item is a child object of the adapted object.
        /// </summary>
        /// <param name="item">The item to check.</param>
        /// <returns><c>true</c> if the item is a child object; otherwise, <c>false</c>.</returns>
        public abstract bool IsChildObject(object item);

        /// <summary>
        /// Override this method to setup a sub object with a help support feature.
        /// </summary>
        /// <param name="subitem">The subitem that has to be having a help support.</param>
        public abstract void SetSubObjectHelpCommandHandler(object subitem);

        /// <summary>
        /// Resets the sub object help command handler.
        /// </summary>
        /// <param name="subitem">The subitem.</param>
        protected abstract void ResetSubObjectHelpCommandHandler(object subitem);

        /// <summary>
        /// Registers the control add remove events.
        /// </summary>
        /// <param name="helpItem">The help item.</param>
        protected abstract void RegisterControlAddRemoveEvents(object helpItem);

        /// <summary>
        /// Unregisters the control add remove events.
        /// </summary>
        /// <param name="helpItem">The help item.</param>
        protected abstract void UnregisterControlAddRemoveEvents(object helpItem);

        /// <summary>
        /// Registers the form closing event.
        /// </summary>
        /// <param name="itemToRegister">The item to register.</param>
        protected abstract void RegisterFormClosingEvent(object itemToRegister);

        /// <summary>
        /// Unregisters the form closing event.
        /// </summary>
        /// <param name="itemToUnregister">The item to unregister.</param>
        protected abstract void UnregisterFormClosingEvent(object itemToUnregister);

        /// <summary>
        /// Registers the form activate events.
        /// </summary>
        /// <param name="helpItem">The help item.</param>
        protected abstract void RegisterFormActivateEvents(object helpItem);

        /// <summary>
        /// Unregisters the form activate events.
        /// </summary>
        /// <param name="helpItem">The help item.</param>
        protected abstract void UnregisterFormActivateEvents(object helpItem);
        /// <summary>
        /// Registers the control enter leave events for help support.
        /// </summary>
        /// <param name="helpItem">The help item.</param>
        /// <param name="helpItemId">The help item id.</param>
        /// <remarks>
        /// Implementation using <see cref="HelpProvider"/> binding for IC and Controls.
        /// </remarks>
        protected virtual void RegisterControlEnterLeaveEvents(object helpItem, string helpItemId)
        {
            // Enter and leave tracking is delegated to the manager's HelpProvider binding.
            this.HelpManager.HelpProvider.Bind(helpItem, helpItemId);
        }

        /// <summary>
        /// Unregisters the control enter leave events.
        /// </summary>
        /// <param name="helpItem">The help item.</param>
        /// <remarks>
        /// Implementation using <see cref="HelpProvider"/> binding for IC and Controls.
        /// </remarks>
        protected virtual void UnregisterControlEnterLeaveEvents(object helpItem)
        {
            this.HelpManager.HelpProvider.Unbind(helpItem);
        }

        /// <summary>
        /// Sets the name of the control.
        /// </summary>
        /// <remarks>
        /// The method is overwritten in the WinForms and WebForms adapter (because of different implementation of the control interface).
        /// </remarks>
        /// <param name="senderControl">The sender control.</param>
        /// <param name="name">The name.</param>
        protected abstract void SetControlName(object senderControl, string name);

        /// <summary>
        /// Determines whether [is main level tool window] [the specified help item].
        /// </summary>
        /// <param name="helpItem">The help item.</param>
        /// <param name="inRecursion">if set to <c>true</c> method is within method iteration recursion.</param>
        /// <returns>True, is parameter is of type <see cref="IToolWindow"/> and the level is MainLevelToolWindow, otherwise false.</returns>
        protected abstract bool IsMainLevelToolWindow(object helpItem, bool inRecursion);

        /// <summary>
        /// Determines whether [is SDI form smart part] [the specified help item].
        /// </summary>
        /// <param name="helpItem">The help item.</param>
        /// <returns>
        /// 	<c>true</c> if [is SDI form smart part] [the specified help item]; otherwise, <c>false</c>.
        /// </returns>
        protected abstract bool IsSdiFormSmartPart(object helpItem);

        /// <summary>
        /// Determines whether [is child of help explorer] [the specified control].
        /// </summary>
        /// <param name="control">The control.</param>
        /// <returns>True, if the control is a child of a help explorer control.</returns>
        protected abstract bool IsChildOfHelpExplorer(object control);

        /// <summary>
        /// Determines whether [is sub smart part] [the specified control to check].
        /// </summary>
        /// <param name="controlToCheck">The control to check.</param>
        /// <returns>True, if it is a sub smart part.</returns>
        protected abstract bool IsSubSmartPart(object controlToCheck);
        /// <summary>
        /// Registers the form events.
        /// </summary>
        /// <param name="controlToRegister">The control to register.</param>
        protected virtual void RegisterFormEvents(object controlToRegister)
        {
            this.RegisterFormClosingEvent(controlToRegister);
            this.RegisterFormActivateEvents(controlToRegister);
        }

        /// <summary>
        /// Unregisters the form events.
        /// </summary>
        /// <param name="itemToUnregister">The item to unregister.</param>
        protected virtual void UnregisterFormEvents(object itemToUnregister)
        {
            this.UnregisterFormClosingEvent(itemToUnregister);
            this.UnregisterFormActivateEvents(itemToUnregister);
        }

        /// <summary>
        /// Determines whether [is dialog window] [the specified window to check].
        /// </summary>
        /// <param name="windowToCheck">The window to check.</param>
        /// <returns>
        /// 	<c>true</c> if [is dialog window] [the specified window to check]; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsDialogWindow(object windowToCheck)
        {
            return false;
        }

        /// <summary>
        /// Fills the dictionary.
        /// </summary>
        /// <param name="helpItem">The help item.</param>
        /// <param name="dictionary">The dictionary.</param>
        /// <returns><c>True</c> in case of filling is complete.</returns>
        /// <remarks>Fills the registry of all helpids for all subitems.</remarks>
        private bool FillDictionary(object helpItem, ref IDictionary<object, string> dictionary)
        {
            // A null dictionary is created here and handed back through ref, which is how both
            // callers receive their dictionary.
            if (dictionary == null)
            {
                dictionary = new Dictionary<object, string>();
            }

            bool result;
            object adapted = this.AdaptedObject;

            if (helpItem == null)
            {
                Tracer.Write(Level.Verbose, HelpNamespace.TraceCategory, "HelpObjectAdapterBase.FillDictionary: Fill dictionary of the hole adapter object");
                result = this.CollectAllHelpDatas(null, dictionary);
            }
            else
            {
                Tracer.Write(Level.Verbose, HelpNamespace.TraceCategory, "HelpObjectAdapterBase.FillDictionary: specific help info from helpItem={0} is requested", helpItem.ToString());
                object item = helpItem;
                // Passing the adapted object itself is treated as a full collection.
                if (item == adapted)
                {
                    result = this.CollectAllHelpDatas(null, dictionary);
                }
                else
                {
                    result = this.CollectAllHelpDatas(item, dictionary);
                }
            }

            return result;
        }

        /// <summary>
        /// Collects all help datas.
        /// </summary>
        /// <param name="subHelpItem">The sub help item.</param>
        /// <param name="dictionary">The dictionary.</param>
        /// <returns>True if help data was added to the dictionary, false else.</returns>
        private bool CollectAllHelpDatas(object subHelpItem, IDictionary<object, string> dictionary)
        {
            // Without an adapted object nothing is collected and false is returned.
            if (this.AdaptedObject == null)
            {
                return false;
            }

            object adapterControl = this.AdaptedObject;
            bool hasAddedHelpData = false;

            Tracer.Write(Level.Verbose, HelpNamespace.TraceCategory, "HelpObjectAdapterBase.CollectAllHelpDatas for AdapterControl={0}", adapterControl.ToString());

            // The counter starts at the number of existing entries and is updated by
            // AddToHelpInfoList.
            int entryCounter = dictionary.Count;

            if (subHelpItem == null)
            {
                // The adapted object is mapped to its own help id, never as a help command.
                if (!dictionary.ContainsKey(adapterControl))
                {
                    this.AddToHelpInfoList(dictionary, adapterControl, this.ObjectHelpId, false, ref entryCounter);
                    // The return value reports only whether the adapted object itself was newly
                    // added; entries found by the child walk do not change it. When the adapted
                    // object is already present the result is false, so callers skip their binding
                    // loop.
                    hasAddedHelpData = true;
                }

                this.CheckObjectsForHelpInfoList(adapterControl, dictionary, ref entryCounter);
            }
            else
            {
                // A single sub-item is collected only when sub-object infos exist; otherwise the
                // result is false.
                if (this.SubObjectHelpInfos != null && this.SubObjectHelpInfos.Count > 0)
                {
                    // For a smart part the whole subtree is walked, and an added entry is detected
                    // by a change in the counter.
                    if (IsSmartPart(subHelpItem))
                    {
                        int prevEntryCounter = entryCounter;
                        this.CheckObjectsForHelpInfoList(subHelpItem, dictionary, ref entryCounter);
                        if (prevEntryCounter != entryCounter)
                        {
                            hasAddedHelpData = true;
                        }
                    }
                    else
                    {
                        // Any other item is matched by itself; its children are not walked.
                        string helpControlId = this.GetHelpObjectId(subHelpItem);
                        if (!string.IsNullOrEmpty(helpControlId))
                        {
                            foreach (ISubObjectHelpInfo subInfo in this.SubObjectHelpInfos)
                            {
                                if (helpControlId.Equals(subInfo.ObjectId))
                                {
                                    this.AddToHelpInfoList(dictionary, subHelpItem, subInfo.ObjectHelpId, subInfo.HelpCommand, ref entryCounter);
                                    hasAddedHelpData = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return hasAddedHelpData;
        }


        /// <summary>
        /// Determines whether [is smart part] [the specified control to check].
        /// </summary>
        /// <param name="controlToCheck">The control to check.</param>
        /// <returns>
        /// 	<c>true</c> if [is smart part] [the specified control to check]; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsSmartPart(object controlToCheck)
        {
            // The attribute must be declared on the runtime type itself; inherited attributes are
            // not considered.
            if ((controlToCheck != null) && (controlToCheck.GetType().GetCustomAttributes(typeof(SmartPartAttribute), false).Length > 0))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks the objects for help info list.
        /// </summary>
        /// <param name="objectToCheck">The object to check.</param>
        /// <param name="dictionary">The dictionary.</param>
        /// <param name="entryCounter">The entry counter.</param>
        /// <returns><c>True</c> in case of filling is complete.</returns>
        private bool CheckObjectsForHelpInfoList(object objectToCheck, IDictionary<object, string> dictionary, ref int entryCounter)
        {
            if (!dictionary.ContainsKey(objectToCheck))
            {
                string helpControlId = this.GetHelpObjectId(objectToCheck);
                if (!string.IsNullOrEmpty(helpControlId))
                {
                    foreach (ISubObjectHelpInfo subInfo in this.SubObjectHelpInfos)
                    {
                        if (helpControlId.Equals(subInfo.ObjectId))
                        {
                            if (dictionary.ContainsKey(objectToCheck))
                            {
                                break;
                            }

                            this.AddToHelpInfoList(dictionary, objectToCheck, subInfo.ObjectHelpId, subInfo.HelpCommand, ref entryCounter);
                            break;
                        }
                    }
                }
            }

            // Descent into children continues only while the sub-object infos outnumber the
            // collected entries less one, the one being the adapted object. With 3 infos, a
            // counter of 3 gives 3 > 2 and the walk goes on; a counter of 4 gives 3 > 3 and it
            // stops.
            if ((this.SubObjectHelpInfos.Count > 0) && (this.SubObjectHelpInfos.Count > entryCounter - 1))
            {
                IList<object> subItems = this.HelpManager.HelpObjectResolver.GetSubObjectList(objectToCheck);
                if (subItems != null)
                {
                    foreach (object subItem in subItems)
                    {
                        this.CheckObjectsForHelpInfoList(subItem, dictionary, ref entryCounter);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Adds to help info list.
        /// </summary>
        /// <param name="dictionary">The dictionary.</param>
        /// <param name="controlToAdd">The control to add.</param>
        /// <param name="helpId">The help id.</param>
        /// <param name="helpCommand">if set to <c>true</c> [help command].</param>
        /// <param name="entryCounter">The entry counter.</param>
        private void AddToHelpInfoList(IDictionary<object, string> dictionary, object controlToAdd, string helpId, bool helpCommand, ref int entryCounter)
        {
            // The command handler is attached even when the control is already in the dictionary.
            if (helpCommand)
            {
                this.SetSubObjectHelpCommandHandler(controlToAdd);
            }

            if (!dictionary.ContainsKey(controlToAdd))
            {
                // If another entry already uses the same help id, the counter is lowered here and
                // raised again below, so the net change is zero. A second control sharing a help
                // id therefore does not count toward the limit that stops the child walk.
                if (dictionary.Count > 0)
                {
                    foreach (string helpIdValue in dictionary.Values)
                    {
                        if (helpIdValue.Equals(helpId, StringComparison.Ordinal))
                        {
                            entryCounter--;
                            break;
                        }
                    }
                }

                // The duplicate check above looks up controlToAdd, but the key stored is the
                // object returned here. The two agree only while GetObjectToRegister returns its
                // argument. Dictionary.Add throws if the returned object is already a key.
                var objectToRegister = this.GetObjectToRegister(controlToAdd);
                dictionary.Add(objectToRegister, helpId);
                entryCounter++;
            }
        }

        /// <summary>
        /// Gets the object to register.
        /// </summary>
        /// <param name="controlToAdd">The control to add.</param>
        /// <returns>The object to register.</returns>
        /// <remarks>The methods return always controlToAdd. In case of WPF the result should be a weak event object wrapper.</remarks>
        protected virtual object GetObjectToRegister(object controlToAdd)
        {
            return controlToAdd;
        }

        /// <summary>
        /// Gets the event level from senderControl.
        /// </summary>
        /// <param name="senderControl">The sender control.</param>
        /// <returns>The <see cref="HelpControlEventArgs.ControlEventLevel"/>.</returns>
        protected HelpControlEventArgs.ControlEventLevel GetEventLevelFromControl(object senderControl)
        {
            // Only the adapted object's level is cached; other controls are evaluated on every
            // call.
            if ((senderControl == this.AdaptedObject) && this.eventLevel.HasValue)
            {
                return this.eventLevel.Value;
            }

            HelpControlEventArgs.ControlEventLevel result;
            object parentItem = this.GetParentObject(senderControl);
            // Tool windows, SDI form smart parts and controls directly on a form are View level;
            // everything else is Control level.
            if (this.IsMainLevelToolWindow(senderControl, false) || IsSdiFormSmartPart(senderControl) || this.IsForm(parentItem))
            {
                result = HelpControlEventArgs.ControlEventLevel.View;
            }
            else
            {
                result = HelpControlEventArgs.ControlEventLevel.Control;
            }

            // For the main adapter the cache holds Application, while this first call still
            // returns the computed View or Control. Callers that need Application test
            // IsMainAdapter themselves. The cached level is never recomputed.
            if (senderControl == this.AdaptedObject)
            {
                if (this.IsMainAdapter)
                {
                    this.eventLevel = HelpControlEventArgs.ControlEventLevel.Application;
                }
                else
                {
                    this.eventLevel = result;
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the parent object from a controls object.
        /// </summary>
        /// <param name="childItem">The child item.</param>
        /// <returns>The parent object.</returns>
        protected abstract object GetParentObject(object childItem);

        /// <summary>
        /// Throws an exception if parameters of Xml file not correct.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        private void ThrowIfParametersNotCorrect(ICollection<KeyValuePair<string, object>> parameters)
        {
            // check parameters
            bool isError = false;
            if (parameters.Count < 2)
            {
                isError = true;
            }

            if (isError)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Parameterlist to build HelpObjectAdapter with id  {0} not correct", key));
            }
        }

        private void RegisterHelpObject(object newObject)
        {
            // The local starts as null; FillDictionary creates it through the ref parameter.
            IDictionary<object, string> helpInfos = null;
            // Forms are not collected into HelpInfos, but they are still announced and, with
            // auto-detection on, still watched.
            if (!this.HelpManager.HelpObjectResolver.IsForm(newObject))
            {
                if (this.FillDictionary(newObject, ref helpInfos))
                {
                    foreach (KeyValuePair<object, string> kvp in helpInfos)
                    {
                        // New pairs are added to HelpInfos, but every collected pair is bound
                        // again, including pairs that were already present.
                        if (!this.HelpInfos.ContainsKey(kvp.Key))
                        {
                            this.HelpInfos.Add(kvp.Key, kvp.Value);
                        }

                        this.RegisterControlEnterLeaveEvents(kvp.Key, kvp.Value);
                    }
                }
            }

            // Raised even when nothing was collected. A null newObject stands for the whole
            // adapter.
            this.AdapterObjectHelpObjectAdded(new ExtendedHelpEventArgs(HelpEventType.HelpRegister, newObject));
            if (this.AutoDetectAddedObjects)
            {
                this.RegisterControlAddRemoveEvents(newObject);
            }
        }

        private void UnregisterHelpObject(object helpObject)
        {
            // Listeners are notified before any handlers or entries are removed.
            this.AdapterObjectHelpObjectRemoved(new ExtendedHelpEventArgs(HelpEventType.HelpRegister, helpObject));

            if (helpObject != null)
            {
                this.UnregisterControlAddRemoveEvents(helpObject);

                // help object can also not appear in HelpInfos, due to it can be hidden in the list of subObjects.
                if (this.HelpInfos.ContainsKey(helpObject))
                {
                    this.UnregisterControlEnterLeaveEvents(helpObject);
                }

                if (this.HelpManager.HelpObjectResolver.IsForm(helpObject))
                {
                    this.UnregisterFormEvents(helpObject);
                }

                // The entry is removed last, after its handlers have been detached.
                if (this.HelpInfos.ContainsKey(helpObject))
                {
                    this.HelpInfos.Remove(helpObject);
                }
            }
            else
            {
                // A null helpObject means the whole adapter: the adapted object, its form events
                // and every bound entry are released.
                this.UnregisterControlEnterLeaveEvents(this.AdaptedObject);
                if (this.HelpManager.HelpObjectResolver.IsForm(this.AdaptedObject))
                {
                    this.UnregisterFormEvents(this.AdaptedObject);
                }

                foreach (KeyValuePair<object, string> kvp in this.helpInfos)
                {
                    this.UnregisterControlEnterLeaveEvents(kvp.Key);
                }

                // Clearing is required when ObjectHelpId changes. RegisterHelpObject only adds
                // keys that are missing from HelpInfos, so without the Clear the adapted object
                // would keep its old help id after the re-registration.
                this.HelpInfos.Clear();
            }
        }

        #endregion


        /// <summary>
        /// Context sensitive help event that will be sent when an UI object is entered or focused.
        /// </summary>
        public event EventHandler<HelpControlEventArgs> HelpControlEntered;

        /// <summary>
        /// Context sensitive help event that will be sent when the applications focus is leaving.
        /// </summary>
        public event EventHandler<HelpControlEventArgs> HelpControlLeft;

        /// <summary>
        /// Use HelpRequested.
        /// Event occurs, when an object of the application choose to range into the help-system (by pressing shift+f1).
        /// </summary>
        public event EventHandler<ExtendedHelpEventArgs> OnHelpRequested;


        /// <summary>
        /// Use HelpObjectAdded.
        /// Method is used to send a HelpObjectAdded event to the help-system.
        /// </summary>
        public event EventHandler<ExtendedHelpEventArgs> OnHelpObjectAdded;

        /// <summary>
        /// Use HelpObjectRemoved.
        /// Method is used to send a HelpObjectRemoved event to the help-system.
        /// </summary>
        public event EventHandler<ExtendedHelpEventArgs> OnHelpObjectRemoved;


        /// <summary>
        /// Use HelpSupportStarting.
        /// Occurs when help support is started.
        /// </summary>
        public event EventHandler<ExtendedHelpEventArgs> OnHelpSupportIsToStart;


        /// <summary>
        /// Use HelpSupportTerminating.
        /// Occurs when help support is terminated.
        /// </summary>
        public event EventHandler<ExtendedHelpEventArgs> OnHelpSupportTerminating;



        /// <summary>
        /// Occurs when help is requested for the adapted object.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Should be refactored anyway.")]
        public event EventHandler<ExtendedHelpEventArgs> HelpRequested
        {
            // These accessors forward to the On* events, so subscribing under either name uses one
            // invocation list.
            add
            {
                this.OnHelpRequested += value;
            }

            remove
            {
                this.OnHelpRequested -= value;
            }
        }

        /// <summary>
        /// Occurs when an object was added to the help-system.
        /// </summary>
        [SuppressMessage("Microsoft.CodeQuality", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "References are deprecated and also hides their reference to one.")]
        public event EventHandler<ExtendedHelpEventArgs> HelpObjectAdded
        {
            add
            {
                this.OnHelpObjectAdded += value;
            }

            remove
            {
                this.OnHelpObjectAdded -= value;
            }
        }


        /// <summary>
        /// Occurs when an object should be removed from the help-system scope.
        /// </summary>
        [SuppressMessage("Microsoft.CodeQuality", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "References are deprecated and also hides their reference to one.")]
        public event EventHandler<ExtendedHelpEventArgs> HelpObjectRemoved
        {
            add
            {
                this.OnHelpObjectRemoved += value;
            }

            remove
            {
                this.OnHelpObjectRemoved -= value;
            }
        }

        /// <summary>
        /// Occurs when helpsupport should be started or activated.
        /// </summary>
        [SuppressMessage("Microsoft.CodeQuality", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "References are deprecated and also hide their reference to one.")]
        public event EventHandler<ExtendedHelpEventArgs> HelpSupportStarting
        {
            add
            {
                this.OnHelpSupportIsToStart += value;
            }

            remove
            {
                this.OnHelpSupportIsToStart -= value;
            }
        }


        /// <summary>
        /// Occurs when helpsupport should be terminated or deactivated.
        /// </summary>
        [SuppressMessage("Microsoft.CodeQuality", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "References are deprecated and also hide their reference to one.")]
        public event EventHandler<ExtendedHelpEventArgs> HelpSupportTerminating
        {
            add
            {
                this.OnHelpSupportTerminating += value;
            }

            remove
            {
                this.OnHelpSupportTerminating -= value;
            }
        }


        #region event handling

        /// <summary>
        /// Method is used to receive a MouseEnter event of an UI object. Send a simple help event to the Help-system if the HelpInfos contains the sender of sub objects of it. The method support a mouse event sensitive help support based on UI-objects.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void AdaptedObjectEnter(object sender, EventArgs e)
        {
            // With no listener nothing happens, and the entered flag is not changed either.
            if ((this.HelpControlEntered == null) || (sender == null))
            {
                return;
            }

            // The adapted object raises Entered only once until it is left; other controls are not
            // tracked. The flag is set before the help id is checked, so it stays set even when no
            // event is sent.
            if (sender == this.adaptedItem)
            {
                if (this.isEntered)
                {
                    return;
                }

                this.isEntered = true;
            }

            object helpControl = sender;

            string helpId = null;
            if (this.HelpInfos.ContainsKey(sender))
            {
                helpId = this.HelpInfos[sender];
            }

            // Controls that are not in HelpInfos fall back to their sub-object help id, and from
            // there to the adapter's own help id.
            if (helpId == null)
            {
                helpId = this.GetSubObjectHelpId(this.GetHelpObjectId(helpControl));
            }

            if (string.IsNullOrEmpty(helpId))
            {
                return;
            }

            // Event args supplied by the caller are forwarded unchanged; otherwise they are built
            // from the control's level.
            HelpControlEventArgs helpControlEventArgs = e as HelpControlEventArgs;
            if (helpControlEventArgs == null)
            {
                HelpControlEventArgs.ControlEventLevel eventLevel = this.GetEventLevelFromControl(helpControl);
                helpControlEventArgs = new HelpControlEventArgs(helpId, this, eventLevel, HelpControlEventArgs.ControlEvent.Entered);
            }

            this.HelpControlEntered(sender, helpControlEventArgs);
        }


        /// <summary>
        /// Method is used to receive a MouseLeave event of an UI object. Send a simple help event to the Help-system if the HelpInfos contains the sender of sub objects of it. The method support a mouse event sensitive help support based on UI-objects.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void AdaptedObjectLeave(object sender, EventArgs e)
        {
            // This mirrors the enter guard: the adapted object is left only if it was entered. The
            // flag is cleared even when no Left event follows, for example when there is no
            // listener or no help id.
            if (sender == this.adaptedItem)
            {
                if (!this.isEntered)
                {
                    return;
                }

                this.isEntered = false;
            }

            object helpControl = sender;

            string helpId = null;
            if (this.HelpInfos.ContainsKey(sender))
            {
                helpId = this.HelpInfos[sender];
            }

            if (helpId == null)
            {
                helpId = this.GetSubObjectHelpId(this.GetHelpObjectId(helpControl));
            }

            if (string.IsNullOrEmpty(helpId))
            {
                return;
            }

            if (this.HelpControlLeft == null)
            {
                return;
            }

            HelpControlEventArgs helpControlEventArgs = e as HelpControlEventArgs;
            if (helpControlEventArgs == null)
            {
                HelpControlEventArgs.ControlEventLevel eventLevel = this.GetEventLevelFromControl(helpControl);
                helpControlEventArgs = new HelpControlEventArgs(helpId, this, eventLevel, HelpControlEventArgs.ControlEvent.Left);
            }

            bool sendExtraEnterEvent = false;
            // Inside a sub smart part, Left events for ids the adapter registered are sent
            // immediately rather than delayed. Leaving a child then re-enters the adapter's own
            // topic at Control level, so help falls back to the smart part.
            if (this.IsSubSmartPart(this.adaptedItem) && this.HelpInfos.Values.Contains(helpId))
            {
                helpControlEventArgs.Delayable = false;
                if (helpControl != this.AdaptedObject)
                {
                    sendExtraEnterEvent = true;
                }
            }

            this.HelpControlLeft(sender, helpControlEventArgs);
            if (sendExtraEnterEvent)
            {
                HelpControlEventArgs extraEnterEvent = new HelpControlEventArgs(this.ObjectHelpId, this, HelpControlEventArgs.ControlEventLevel.Control, HelpControlEventArgs.ControlEvent.Entered, false);
                this.HelpControlEntered(this.AdaptedObject, extraEnterEvent);
            }
        }


        /// <summary>
        /// Method is used to receive a Activated event of an UI object. Send a simple help event into the Help-system and calls the <see cref="AdaptedObjectEnter(object,EventArgs)"/> with the given <see cref="EventArgs"/> value.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void AdaptedObjectActivate(object sender, EventArgs e)
        {
            object helpControl = sender;

            // A control without a help object id is named after the adapted object's id, so later
            // lookups for it resolve.
            if ((helpControl != null) && string.IsNullOrEmpty(this.GetHelpObjectId(helpControl)))
            {
                this.SetControlName(helpControl, this.GetHelpObjectId(this.AdaptedObject));
            }

            HelpControlEventArgs.ControlEventLevel eventLevel = this.GetEventLevelFromControl(this.AdaptedObject);
            if (this.IsMainAdapter)
            {
                eventLevel = HelpControlEventArgs.ControlEventLevel.Application;
            }

            // The adapted object is entered first, at Application level for the main adapter. The
            // focused child, if the manager has help for it, is then entered at Control level.
            this.AdaptedObjectEnter(this.AdaptedObject, new HelpControlEventArgs(this.objectHelpId, this, eventLevel, HelpControlEventArgs.ControlEvent.Entered));

            object objectToFocus = this.HelpManager.HelpObjectResolver.GetFocusedObject(this.AdaptedObject);
            if (objectToFocus != null)
            {
                string helpObjectId = this.GetHelpObjectId(objectToFocus);
                if (this.HelpManager.GetHelpInfo(helpObjectId) != null)
                {
                    eventLevel = HelpControlEventArgs.ControlEventLevel.Control;
                    this.AdaptedObjectEnter(objectToFocus, new HelpControlEventArgs(helpObjectId, this, eventLevel, HelpControlEventArgs.ControlEvent.Entered));
                }
            }
        }


        /// <summary>
        /// Method is used to receive a DeActivated event of an UI object. Calls the <see cref="AdaptedObjectLeave(object,EventArgs)"/> with the given <see cref="EventArgs"/> value.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        /// <remarks>
        /// The method is overwrittable due to it can be that an application has an own sense to catch an adapters DeActivated event.
        /// </remarks>
        protected virtual void AdaptedObjectDeactivate(object sender, EventArgs e)
        {
            // Dispose nulls helpManager, so a deactivation that arrives after termination ends
            // here.
            if (this.helpManager == null)
            {
                // to avoid errors due to the shutdwon sequence
                return;
            }

            object adaptedObjectToDeactivate = sender;

            if ((adaptedObjectToDeactivate != null) && string.IsNullOrEmpty(this.GetHelpObjectId(adaptedObjectToDeactivate)))
            {
                this.SetControlName(adaptedObjectToDeactivate, this.GetHelpObjectId(this.AdaptedObject));
            }

            // Deactivation always reports View, or Application for the main adapter, instead of
            // computing the level.
            HelpControlEventArgs.ControlEventLevel eventLevel = HelpControlEventArgs.ControlEventLevel.View;
            if (this.IsMainAdapter)
            {
                eventLevel = HelpControlEventArgs.ControlEventLevel.Application;
            }

            this.AdaptedObjectLeave(this.AdaptedObject, new HelpControlEventArgs(this.objectHelpId, this, eventLevel, HelpControlEventArgs.ControlEvent.Left));
        }


        /// <summary>
        /// Event will handle for notify a newItem is registered at the item-collection
        /// The partOfDetectionRange do not send the help request events, because we have already processed the notify on the base UIEE-object
        /// Note: We cannot use the IScope here, due to we also want to support WindowsForms)
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="newItem">The new item.</param>
        /// <remarks>
        /// The method is overwrittable due to it can be that an application has an own sense to catch an adapters ObjectAdded event.
        /// </remarks>
        protected virtual void OnObjectAdded(object sender, object newItem)
        {
            // Additions are ignored when help support is off, for forms, when there are no
            // sub-object infos to match, and for the help explorer's own controls.
            if (newItem == null)
            {
                return;
            }

            if (!this.HelpSupportActive)
            {
                return;
            }

            if (this.HelpManager.HelpObjectResolver.IsForm(newItem))
            {
                return;
            }

            if (this.SubObjectHelpInfos.Count == 0)
            {
                return;
            }

            if (this.IsChildOfHelpExplorer(newItem))
            {
                return;
            }

            this.RegisterHelpObject(newItem);
        }

        /// <summary>
        /// Event will handle for notify a removedItem is removed from the item-collection.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="removedItem">The removed item.</param>
        /// <remarks>
        /// The method is overwrittable due to it can be that an application has an own sense to catch an adapters ObjectRemoved event.
        /// </remarks>
        protected virtual void OnObjectRemoved(object sender, object removedItem)
        {
            // Unlike additions, removals are processed whether or not help support is active.
            if (removedItem == null)
            {
                return;
            }

            if (this.IsChildOfHelpExplorer(removedItem))
            {
                return;
            }

            this.UnregisterHelpObject(removedItem);
        }

        /// <summary>
        /// Event will handled for notify a form is closing
        /// This way we can terminate the HelpSupport --> removing event-handlers
        /// (on controls, smartparts and also itemcollection-items.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        /// <remarks>
        /// The method is overwrittable due to it can be that an application has an own sense to catch an adapters OnFormClosed event.
        /// </remarks>
        protected virtual void OnFormClosed(object sender, HelpObjectEventArgs e)
        {
            // This both terminates and disposes the adapter.
            this.TerminateHelpSupport();
        }
        #endregion




        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) releases the references; SuppressFinalize follows the standard
            // pattern.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }



        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to releases only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            // The list is this adapter's copy, so clearing it does not affect the list passed to
            // the constructor. After disposal, SubObjectHelpInfos returns null, while HelpInfos
            // hands out a new empty dictionary.
            if (this.subObjectHelpInfos != null)
            {
                this.subObjectHelpInfos.Clear();
                this.subObjectHelpInfos = null;
            }

            if (this.subObjectsWithOwnHelp != null)
            {
                this.subObjectsWithOwnHelp.Clear();
                this.subObjectsWithOwnHelp = null;
            }

            if (this.helpInfos != null)
            {
                this.helpInfos.Clear();
                this.helpInfos = null;
            }

            this.normalizedHelpObjectAdapter = null;

            this.helpManager = null;
            this.workItem = null;
            this.parent = null;

            this.adaptedItem = null;
            this.parentForm = null;
            this.mainWindow = null;
        }
    }
}
