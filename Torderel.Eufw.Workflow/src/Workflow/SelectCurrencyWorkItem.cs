using System;
using System.ComponentModel;
using Torderel.Eufw.Interface.Business;
using Torderel.Eufw.Interface.DataTypes;
using Torderel.Eufw.Interface.Workflow;
using Torderel.Framework;
using Torderel.Framework.Dataelements;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.StateModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Eufw.Workflow
{
	/// <summary>
	/// Screen step for picking a foreign currency and editing its dated exchange rates against the
	/// base currency.
	/// </summary>
	[WorkItem("Torderel.Eufw.Workflow.SelectForeignCurrency")]
	public partial class SelectCurrencyWorkItem : UIWorkItem, ISelectCurrencyWorkItem
	{
		private ICurrencyComboBoxWorkItem comboBoxWorkItem;

		private SelectCurrencyParams currencyParam;

		protected override void OnRunStarted()
		{
			base.OnRunStarted();
		}

		[EventSubscription("Torderel.Eufw.Presentation.SelectCurrencyTableLablePressed")]
		public void TableLinkLabelPressed(object sender, EventArgs e)
		{
			IWorkItemManager workItemManager = Services.Get<IWorkItemManager>();
			WorkItem newWorkItem = workItemManager.GetWorkItem(this, "Torderel.Eufw.Workflow.CurrencyWorkItem");
			newWorkItem.Run();
			// Refreshes the list once the currency table work item has run.
			comboBoxWorkItem.RefreshComboBox();
		}

		public void CurrencyComboBoxItemChanged(object sender, DataEventArgs<string> e)
		{
			if (e != null)
			{
				currencyParam.ForeignCurrencyIso = e.Data;
				// Copied to a local so an unsubscribe between the null check and the call cannot
				// cause a null invocation.
				EventHandler<DataEventArgs<string>> foreignCurrencyChanged = this.ForeignCurrencyChanged;
				if (foreignCurrencyChanged != null)
				{
					foreignCurrencyChanged(this, new DataEventArgs<string>(currencyParam.ForeignCurrencyIso));
				}
			}
		}

		[EventSubscription("Torderel.Eufw.Presentation.SelectCurrencyClicked")]
		public void SelectCurrencyClicked(object sender, DataEventArgs<ExchangeRate> e)
		{
			Guard.ArgumentNotNull(e, "e");
			IWorkItemManager workItemManager = Services.Get<IWorkItemManager>();
			ISelectExchangeRateWorkItem selectCurrencyWorkItem = (ISelectExchangeRateWorkItem)workItemManager.GetWorkItem(this, "Torderel.Eufw.Workflow.ExchangeWorkItem");
			ICurrencyManager currencyManager = Services.Get<ICurrencyManager>();
			CurrencyInfo foreignCurrency = currencyManager.GetCurrencyInfo(currencyParam.ForeignCurrencyIso);
			CurrencyInfo baseCurrency = currencyManager.GetCurrencyInfo(currencyParam.BaseCurrencyIso);
			// Rate-table argument order. Euro or a former euro currency against a non-euro-area
			// base goes foreign first; every other pair, including two euro-area currencies, goes
			// base first.
			if ((foreignCurrency.EWU || foreignCurrency.IsoKey == "EUR") && !baseCurrency.EWU)
			{
				selectCurrencyWorkItem.Run(currencyParam.ForeignCurrencyIso, currencyParam.BaseCurrencyIso, e.Data);
			}
			else
			{
				selectCurrencyWorkItem.Run(currencyParam.BaseCurrencyIso, currencyParam.ForeignCurrencyIso, e.Data);
			}
		}

		public void Run(IWorkspace ws, SelectCurrencyParams param)
		{
			Guard.ArgumentNotNull(ws, "ws");
			Guard.ArgumentNotNull(param, "param");
			Guard.ArgumentNotNull(param.BaseCurrencyIso, "param.BaseCurrencyIso");
			Services.Get<IDataelementManager>();
			IWorkItemManager workItemManager = Services.Get<IWorkItemManager>();
			ICurrencyManager currencyManager = Services.Get<ICurrencyManager>();
			ISmartPartManager smartPartManager = Services.Get<ISmartPartManager>();
			currencyParam = param;
			currencyParam.PropertyChanged += param_PropertyChanged;
			CurrencyInfo currencyInfo = currencyManager.GetCurrencyInfo(currencyParam.ForeignCurrencyIso);
			CurrencyInfo info = currencyManager.GetCurrencyInfo(currencyParam.BaseCurrencyIso);
			if (currencyInfo != null)
			{
				foreach (ExchangeRate exchangeRate in param.ExchangeRates)
				{
					// This default covers rates that match no branch below. Those rates keep their
					// current Value.
					exchangeRate.IsEWU = currencyInfo.EWU;
					// Base is EUR and the foreign currency joined the euro before this date, so
					// the fixed conversion rate is used. The date comparison is false when
					// EWUSince is null.
					if (info.IsoKey == "EUR" && exchangeRate.Date.HasValue && currencyInfo.EWU && currencyInfo.EWUSince < exchangeRate.Date)
					{
						exchangeRate.Value = currencyManager.GetCurrencyEwuExchange(currencyInfo.IsoKey, exchangeRate.Date.Value);
						exchangeRate.IsEWU = true;
					}
					else if (currencyInfo.IsoKey == "EUR" && exchangeRate.Date.HasValue && info.EWU && info.EWUSince < exchangeRate.Date)
					{
						exchangeRate.Value = currencyManager.GetCurrencyEwuExchange(info.IsoKey, exchangeRate.Date.Value);
						exchangeRate.IsEWU = true;
					}
					else if (exchangeRate.Date.HasValue && info.IsoKey == currencyInfo.IsoKey)
					{
						exchangeRate.Value = 1.0M;
						exchangeRate.IsEWU = false;
					}
					else if (exchangeRate.Date.HasValue && info.EWU && info.EWUSince < exchangeRate.Date)
					{
						exchangeRate.Value = currencyManager.GetCurrencyEwuExchange(currencyInfo.IsoKey, exchangeRate.Date.Value);
						if (exchangeRate.Value == 0m)
						{
							exchangeRate.IsEWU = false;
						}
						else
						{
							exchangeRate.IsEWU = true;
						}
					}
					// Subscribed here when the foreign currency is known. Otherwise the rates are
					// subscribed in the else branch below.
					exchangeRate.PropertyChanged += rate_PropertyChanged;
				}
			}
			else
			{
				foreach (ExchangeRate exchangeRate in param.ExchangeRates)
				{
					exchangeRate.PropertyChanged += rate_PropertyChanged;
				}
			}
			base.State["Torderel.Eufw.Presentation.SelectCurrencyParams"] = param;
			base.State["Torderel.Eufw.Presentation.SelectCurrencyForeignCurrency"] = currencyManager.GetCurrencyInfo(param.ForeignCurrencyIso);
			base.State["Torderel.Eufw.Presentation.SelectCurrencyBaseCurrency"] = currencyManager.GetCurrencyInfo(param.BaseCurrencyIso);
			ISmartPart smartPart = smartPartManager.AddNewSmartPart(Guid.NewGuid().ToString(), "Torderel.Eufw.Presentation.SelectForeignCurrencySmartPart", this);
			IWorkspace destination = base.Workspaces["Torderel.Eufw.Presentation.SelectCurrencyUseComboBox"];
			comboBoxWorkItem = (ICurrencyComboBoxWorkItem)workItemManager.GetWorkItem(this, "Torderel.Eufw.Workflow.CurrencyComboBoxWorkItem");
			// Attached before Run and SetSelectedItem, so selection changes made during setup
			// reach CurrencyComboBoxItemChanged.
			comboBoxWorkItem.selectedItemChanged += CurrencyComboBoxItemChanged;
			comboBoxWorkItem.Run(destination);
			if (param.ForeignCurrencyIso != null)
			{
				comboBoxWorkItem.SetSelectedItem(param.ForeignCurrencyIso);
			}
			ws.Show(smartPart);
		}

		private void rate_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			string propertyName;
			if ((propertyName = e.PropertyName) != null)
			{
				// Only changes to Value are forwarded. Other rate properties are ignored.
				if (!(propertyName == "Torderel.Eufw.Internal.ExchangeRate.Value"))
				{
					return;
				}
				EventHandler<DataEventArgs<ExchangeRate>> exchangeRateChanged = this.ExchangeRateChanged;
				if (exchangeRateChanged != null && !SupressExchangeEvent)
				{
					exchangeRateChanged(this, new DataEventArgs<ExchangeRate>((ExchangeRate)sender));
				}
			}
		}

		private void param_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			ICurrencyManager currencyManager = Services.Get<ICurrencyManager>();
			string propertyName;
			if ((propertyName = e.PropertyName) != null)
			{
				if (!(propertyName == "Torderel.Eufw.Internal.ForeignCurrency"))
				{
					if (!(propertyName == "Torderel.Eufw.Internal.InBaseCurrency"))
					{
						return;
					}
				}
				else
				{
					if (comboBoxWorkItem != null)
					{
						comboBoxWorkItem.SetSelectedItem(currencyParam.ForeignCurrencyIso);
					}
					CurrencyInfo currencyInfo = currencyManager.GetCurrencyInfo(currencyParam.ForeignCurrencyIso);
					CurrencyInfo currencyInfo2 = currencyManager.GetCurrencyInfo(currencyParam.BaseCurrencyIso);
					base.State["Torderel.Eufw.Presentation.SelectCurrencyForeignCurrency"] = currencyInfo;
					base.State["Torderel.Eufw.Presentation.SelectCurrencyBaseCurrency"] = currencyInfo2;
					// Unlike Run, this loop has no same-currency case. Every rate matching no
					// fixed-rate branch is reset to 0. Each Value set can raise
					// ExchangeRateChanged unless suppressed.
					foreach (ExchangeRate exchangeRate in currencyParam.ExchangeRates)
					{
						if (currencyInfo2.IsoKey == "EUR" && exchangeRate.Date.HasValue && currencyInfo.EWU && currencyInfo.EWUSince < exchangeRate.Date)
						{
							exchangeRate.Value = currencyManager.GetCurrencyEwuExchange(currencyInfo.IsoKey, exchangeRate.Date.Value);
							exchangeRate.IsEWU = true;
						}
						else if (currencyInfo.IsoKey == "EUR" && exchangeRate.Date.HasValue && currencyInfo2.EWU && currencyInfo2.EWUSince < exchangeRate.Date)
						{
							exchangeRate.Value = currencyManager.GetCurrencyEwuExchange(currencyInfo2.IsoKey, exchangeRate.Date.Value);
							exchangeRate.IsEWU = true;
						}
						else if (exchangeRate.Date.HasValue && currencyInfo2.EWU && currencyInfo2.EWUSince < exchangeRate.Date)
						{
							exchangeRate.Value = currencyManager.GetCurrencyEwuExchange(currencyInfo.IsoKey, exchangeRate.Date.Value);
							if (exchangeRate.Value == 0m)
							{
								exchangeRate.IsEWU = false;
							}
							else
							{
								exchangeRate.IsEWU = true;
							}
						}
						else
						{
							exchangeRate.Value = 0.0M;
							exchangeRate.IsEWU = false;
						}
					}
					return;
				}
				EventHandler<DataEventArgs<bool>> inBaseCurrencyChanged = this.InBaseCurrencyChanged;
				if (inBaseCurrencyChanged != null)
				{
					// Set before raising, so handlers already see the suppression that matches the
					// new mode. It is not updated when nothing subscribes.
					SupressExchangeEvent = currencyParam.InBaseCurrency;
					inBaseCurrencyChanged(this, new DataEventArgs<bool>(currencyParam.InBaseCurrency));
				}
			}
		}

		public event EventHandler<DataEventArgs<string>> ForeignCurrencyChanged;

		public event EventHandler<DataEventArgs<bool>> InBaseCurrencyChanged;

		public event EventHandler<DataEventArgs<ExchangeRate>> ExchangeRateChanged;

		[State("Torderel.Eufw.Presentation.SupressExchangeRateEvent")]
		public bool SupressExchangeEvent { get; set; }

		/// <summary>
		/// Keeps the property in step with the shared state value. The handler runs on the
		/// publisher's thread.
		/// </summary>
		[StateChanged("Torderel.Eufw.Presentation.SupressExchangeRateEvent", ThreadOption.Publisher)]
		public void SupressExchangeEventChanged(object sender, StateChangedEventArgs ea)
		{
			Guard.ArgumentNotNull(ea, "ea");
			SupressExchangeEvent = (bool)ea.NewValue;
		}
	}
}
