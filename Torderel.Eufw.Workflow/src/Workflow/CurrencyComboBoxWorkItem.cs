using System;
using System.Collections.Generic;

using Torderel.Eufw.Interface.Business;
using Torderel.Eufw.Interface.DataTypes;
using Torderel.Eufw.Interface.Resources;
using Torderel.Eufw.Interface.Workflow;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.StateModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.EventModel;
using Torderel.Framework;
using Torderel.Framework.Interface.Resources;
using Torderel.Framework.Diagnostics;

namespace Torderel.Eufw.Workflow
{
    [WorkItem("Torderel.Eufw.Workflow.CurrencyComboBoxWorkItem")]
    public class CurrencyComboBoxWorkItem : UIWorkItem, ICurrencyComboBoxWorkItem
    {
        #region Private
        private ICurrencyManager currencyMgr;
        private IList<CurrencyInfo> currencyInfos;
        #endregion

        [InjectionConstructor]
        public CurrencyComboBoxWorkItem([ServiceDependency] ICurrencyManager cMgr)
        {
            currencyMgr = cMgr;
        }
        #region protected

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
        }
        protected override void OnActivated()
        {
            base.OnActivated();
        }
        #endregion

        [EventPublication("Torderel.Eufw.Events.CurrencyComboBoxFocus", PublicationScope.Descendants)]
        public event EventHandler<EventArgs> comboBoxFocus;
        public void Focus()
        {
            comboBoxFocus(this, EventArgs.Empty);
        }

        /// <summary>
        /// Initializes the CurrencyComboBox with all currency ISO keys
        /// </summary>
        /// <param name="ws"></param>
        public void Run(IWorkspace ws)
        {
            //  get CurrencyInfos
            currencyInfos = currencyMgr.GetAllCurrencyInfos(new CurrencyFilter(
                                CurrencyFilterProperties.Activeflag, CurrencyInfoProperties.Activeflag, false));
            // When the manager returns null, a single active Euro entry is used so the list is
            // never null. An empty list is kept as it is.
            if (currencyInfos == null)
            {
                CurrencyInfo euro = new CurrencyInfo();
                euro.IsoKey = "EUR";
                euro.Aktiv = true;
                euro.Name = "Euro";
                currencyInfos = new List<CurrencyInfo>();
                currencyInfos.Add(euro);
            }
            //  call the generic initialisation routine
            Run(ws, currencyInfos);
        }

        /// <summary>
        /// Shared by both public Run overloads. The list is written to State before the smart part
        /// is created, so it is already there when the part is built.
        /// </summary>
        private void Run(IWorkspace ws, IList<CurrencyInfo> currencyInfos)
        {
            this.currencyInfos = currencyInfos;
            //  create the userControl
            ISmartPartManager smpm = Services.Get<ISmartPartManager>();
            State["Torderel.Eufw.Presentation.CurrencyList"] = this.currencyInfos;
            // A new GUID makes each smart part id unique, so every Run call adds a separate part
            // and subscribes the workspace handler again.
            ISmartPart part = smpm.AddNewSmartPart(System.Guid.NewGuid().ToString(), "Torderel.Eufw.Events.CurrencyComboBox", this);
            ws.SmartPartActivated += new EventHandler<WorkspaceEventArgs>(ws_SmartPartActivated);
            ws.Show(part);
        }

        void ws_SmartPartActivated(object sender, WorkspaceEventArgs e)
        {
        }

        /// <summary>
        /// Initializes the CurrencyComboBox with a list of ISO Keys
        /// </summary>
        /// <param name="ws"></param>
        /// <param name="currencyIsoKeys"></param>
        public void Run(IWorkspace ws, IList<string> currencyIsoKeys)
        {
            //  delegate the ISOKey List to a CurrencyList
            ListStringToListCI(currencyIsoKeys);
            //  call the generic initialisation routine
            Run(ws, currencyInfos);
        }

        /// <summary>
        /// Replaces currencyInfos with only the keys the manager resolves. Unknown keys are dropped
        /// without notice, duplicates are kept, and a null key list gives an empty list, never
        /// null.
        /// </summary>
        private void ListStringToListCI(IList<string> currencyIsoKeys)
        {
            ICurrencyManager cMgr = Services.Get<ICurrencyManager>();
            IList<CurrencyInfo> ret = new List<CurrencyInfo>();
            if (currencyIsoKeys != null)
            {
                CurrencyInfo ci;
                foreach (string keys in currencyIsoKeys)
                {
                    ci = cMgr.GetCurrencyInfo(keys);
                    if (ci != null)
                        ret.Add(ci);
                }
            }
            currencyInfos = ret;
        }

        /// <summary>
        /// Re-Initializes the CurrencyComboBox with all currency ISO Keys
        /// </summary>
        public void RefreshComboBox()
        {
            // Unlike Run(IWorkspace), there is no Euro fallback here. A null result leaves
            // currencyInfos null, while State keeps the previous list.
            currencyInfos = currencyMgr.GetAllCurrencyInfos(new CurrencyFilter(
                                CurrencyFilterProperties.Activeflag, CurrencyInfoProperties.Activeflag, false));
            //  test if loaded list is ok
            if (currencyInfos != null)
            {
                //  refresh the State
                State["Torderel.Eufw.Presentation.CurrencyList"] = currencyInfos;
            }
        }
        /// <summary>
        /// Re-Initializes the ComboBox with a list of ISO keys
        /// </summary>
        /// <param name="currencyIsoKeys"></param>
        public void RefreshComboBox(IList<string> currencyIsoKeys)
        {
            // ListStringToListCI never leaves currencyInfos null, so the State update below always
            // runs.
            ListStringToListCI(currencyIsoKeys);
            {
                //  test if loaded list is ok
                if (currencyInfos != null)
                {
                    //  refresh the State
                    State["Torderel.Eufw.Presentation.CurrencyList"] = currencyInfos;
                }
            }
        }

        /// <summary>
        /// Matches by IsoKey and selects the list's own instance. If nothing matches, the previous
        /// selection stays and is written to State again.
        /// </summary>
        private void SetSelectedItem(CurrencyInfo ci)
        {
            if (currencyInfos != null)
            {
                foreach (CurrencyInfo cii in currencyInfos)
                {
                    if (cii.IsoKey.Equals(ci.IsoKey))
                    {
                        SelectedItemInternal = cii;
                        break;
                    }
                }
                // Selection made from code goes to the ...SelectedItemSet key. The property below
                // is bound to the separate ...SelectedItemGet key, which
                // CurrencyComboBoxSelectedItemChanged watches.
                State["Torderel.Eufw.Presentation.ComboBoxSelectedItemSet"] = SelectedItemInternal;
            }
        }
        /// <summary>
        /// Set's the selected item of the CurrencyComboBox
        /// </summary>
        /// <param name="IsoKey"></param>
        public void SetSelectedItem(string IsoKey)
        {
            //  test which value is correct in the comboBox
            ICurrencyManager cMgr = Services.Get<ICurrencyManager>();
            // The match is case-sensitive and ordinal. An unknown key is appended through AddItem,
            // which also selects it. While currencyInfos is null, nothing happens at all.
            bool addNewItem = true;
            if (currencyInfos != null)
            {
                foreach (CurrencyInfo ci in currencyInfos)
                {
                    if (IsoKey.Equals(ci.IsoKey))
                    {
                        SetSelectedItem(ci);
                        addNewItem = false;
                        break;
                    }
                }
                //  Add non-conforming entrys
                if (addNewItem)
                    AddItem(IsoKey);
            }
        }
        /// <summary>
        /// Addes a new item to the list of ComboBox (after Refresh)
        /// </summary>
        /// <param name="IsoKey"></param>
        public void AddItem(string IsoKey)
        {
            // No duplicate check is made here. A key the manager cannot resolve is ignored, and
            // currencyInfos must not be null.
            ICurrencyManager cMgr = Services.Get<ICurrencyManager>();
            CurrencyInfo ci = cMgr.GetCurrencyInfo(IsoKey);
            if (ci != null)
            {
                //  Add to list, set state
                currencyInfos.Add(ci);
                State["Torderel.Eufw.Presentation.CurrencyList"] = currencyInfos;
                SetSelectedItem(ci);
            }
        }

        /// <summary>
        /// Deletes an item from the list of the ComboBox (after Refresh)
        /// </summary>
        /// <param name="IsoKey"></param>
        public void DeleteItem(string IsoKey)
        {
            ICurrencyManager cMgr = Services.Get<ICurrencyManager>();
            CurrencyInfo ret = null;
            // The last matching entry wins, so if a key occurs twice, only the later copy is
            // removed.
            foreach (CurrencyInfo ci in currencyInfos)
            {
                if (ci.IsoKey.Equals(IsoKey))
                {
                    ret = ci;
                }
            }
            if (ret != null)
            {
                currencyInfos.Remove(ret);
                State["Torderel.Eufw.Presentation.CurrencyList"] = currencyInfos;
            }
        }

        [State("Torderel.Eufw.Presentation.ComboBoxSelectedItemGet")]
        public CurrencyInfo SelectedItemInternal { get;  set; }

       

        [StateChanged("Torderel.Eufw.Presentation.ComboBoxSelectedItemGet", Torderel.Framework.EventModel.ThreadOption.Publisher)]
        public void CurrencyComboBoxSelectedItemChanged(object sender, StateChangedEventArgs e)
        {
            // Without a subscriber, even SelectedItemInternal is left unchanged.
            if (selectedItemChanged != null)
            {
                // First selection: stored and announced. e.NewValue is cast to CurrencyInfo and
                // expected not to be null.
                if (SelectedItemInternal == null)
                {
                    SelectedItemInternal = (CurrencyInfo)e.NewValue;
                    if (selectedItemChanged != null)
                        selectedItemChanged(this, new DataEventArgs<string>(((CurrencyInfo)e.NewValue).IsoKey));
                }
                else
                {
                    // A change to the same IsoKey raises nothing. An entry with an empty IsoKey
                    // clears the selection instead.
                    if (!SelectedItemInternal.IsoKey.Equals(((CurrencyInfo)e.NewValue).IsoKey))
                    {
                        if (string.IsNullOrEmpty(((CurrencyInfo)e.NewValue).IsoKey))
                        {
                            SelectedItemInternal = null;
                            if (selectedItemChanged != null)
                                selectedItemChanged(this, null);

                        }
                        else
                        {
                            SelectedItemInternal = (CurrencyInfo)e.NewValue;
                            if (selectedItemChanged != null)
                                selectedItemChanged(this, new DataEventArgs<string>(((CurrencyInfo)e.NewValue).IsoKey));
                        }
                        
                    }
                }
            }
        }

        public event EventHandler<DataEventArgs<string>> selectedItemChanged;
    }
}
