namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	using System;
	using System.Linq;

	using Torderel.Framework.Diagnostics;
	using Torderel.Framework.ObjectBuilder;
	using Torderel.Framework.ServiceModel;
	using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
	using Torderel.Raltevan.Kernel;
	using Torderel.Framework.WorkItemModel;
	using Torderel.Framework.ActionModel;
	using Torderel.Framework.EventModel;

	/// <summary>Ablaufsteuerung der Anzeige der Erfolgs- und Zeitvergleichstableauansicht </summary>
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ErfolgZeitManageWorkItem")]
	[ActionContext("WorkItem")]
	public class ErfolgZeitManageWorkItem : AnseBaseWorkItem
	{
		/// <summary>serviceLayer</summary>
		private IErfolgZeitvergleichBusinessDataService serviceErfolgZeitvergleich;

		/// <summary>Daten für die individuelle Ansicht</summary>
		private IErfolgZeitvergleichData indivResultData;

		/// <summary>Daten für die midiAs-Ansicht</summary>
		private IErfolgZeitvergleichData midiasResultData;

		/// <summary>Gridinfos, wird von ErfolgZeitviewPresenter belegt und für die Ansichten verwendet</summary>
		private IErfolgZeitvergleichGrid gridInfos;

		/// <summary>Gridinfos, wird von getErfolgZeitvergleichTabsDesignData belegt und ein einziges mal von ErfolgZeitTabWorkItem verwendet</summary>
		private IErfolgZeitvergleichTab tabenInfos;

		/// <summary>aktive Tabe von Ansichten - übergebe Graphgruppen von ErfolgZeitviewPresenter an Grid von ErfolgZeitTabWorkItem (Tabe==Sicht)</summary>
		private int? StartTabe { get; set; }

		/// <summary>individuell- oder midias-Ansicht</summary>
		private bool IsIndividuell { get; set; }

		/// <summary>ErfolgZeitManageWorkItem Konstruktor</summary>
		/// <param name="dataService">manageTabService Dependency Injection</param>
		[InjectionConstructor]
		public ErfolgZeitManageWorkItem([ServiceDependency] IErfolgZeitvergleichBusinessDataService dataService)
		{
			serviceErfolgZeitvergleich = dataService;
		}

		/// <summary>Dispose</summary>
		/// <param name="disposing">dispose</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && !IsDisposed)
			{
				// UI-Komponenten freigeben
				indivResultData = null;
				midiasResultData = null;
				gridInfos = null;

				// Services freigeben
				serviceErfolgZeitvergleich = null; // Es kommt hier NICHT base.DisposeStoredData() zum Einsatz!
				tabenInfos = null;
			}

			//// Basisimplementierung in jedem Fall aufrufen
			base.Dispose(disposing);
		}

		/// <summary>This method is called after WorkItem has been currently started. Override this method to initialize your WorkItem after startup.</summary>
		protected override void OnRunStarted()
		{
			// The start is guarded because this work item can be reactivated while already
			// running, and the base start must not run twice.
			if (!IsRunStarted)
			{
				base.OnRunStarted();
			}

			// -1, -1 means: keep the current view type and let the stored start view, if any,
			// decide the tab.
			RunManageTabWorkItem(-1, -1);
		}

		/// <summary>This method is called before the WorkItem terminates currently and returns to the previous WorkItem ( <see cref="WorkItem.Parent"/> ). All child WorkItems are already terminated. You should clean-up all added components from the own container. After this method the container will be disposed</summary>
		protected override void OnTerminated()
		{
			Tracer.Information(TraceCategories.Default, "ErfolgZeitManageWorkItem: OnTerminated");
			base.OnTerminated();
		}

		/// <summary>Run ErfolgZeitManage</summary>
		/// <param name="individuellInfo">0=Midiasansicht, 1=Individuellansicht</param>
		/// <param name="newStarttabe">0 start 1. Tabe, 1 zweite, 2 dritte</param>
		private void RunManageTabWorkItem(int individuellInfo, int newStarttabe)
		{
			Tracer.Information(TraceCategories.Default, "ErfolgZeitManageWorkItem: Run");
			int tabe = 0;
			bool withbudget = false;
			////individuellInfo = 0 midiAstemplate, 1 Individuell, -1 alte Werte wiederverwenden
			if (individuellInfo >= 0)
			{
				IsIndividuell = individuellInfo == 1;
			}

			// The start view is encoded in decimal digits. For example 213 means budget on (last
			// digit 3 is not 0), individual view (tens digit 1), and tab 2 (213 / 100).
			if (newStarttabe == -1 && State["Torderel.Raltevan.ApplicationComponents.Anse.ErfolgZeitvergleichStartView"] != null)
			{
				//// wird nur beim ersten Aufruf aus dem ErfolgZeitvergleichViewPresenter gesetzt
				int helpStartView = (int)State["Torderel.Raltevan.ApplicationComponents.Anse.ErfolgZeitvergleichStartView"];
				withbudget = helpStartView % 10 != 0;    //// Budget anwählen wenn in der letzten Stelle eine Wert ungleich 0 steht
				IsIndividuell = helpStartView / 10 % 10 != 0;
				tabe = helpStartView / 100;
			}

			string errormsg;

			// Grid design data and the results of each view are loaded once and cached for the
			// lifetime of the work item; later link clicks reuse them.
			if (gridInfos == null)
			{
				gridInfos = serviceErfolgZeitvergleich.GetErfolgZeitvergleichGridDesignData();
			}

			//// gibt es die indResultData und midiasResultData nun bereits oder nicht
			if (!IsIndividuell)
			{
				if (midiasResultData == null)
				{
					//// hole die midAs Sicht Daten einf falls noch nicht vorhanden sind
					midiasResultData = serviceErfolgZeitvergleich.GetErfolgZeitvergleichData(
					  false, withbudget, gridInfos, out errormsg);
					// A null result without an error text stays silent; in both cases the check
					// below stops before any tab is opened.
					if (midiasResultData == null && !string.IsNullOrEmpty(errormsg))
					{
						ShowFehlerAtGetTesterwData(errormsg);
					}
				}
			}
			else
			{
				if (indivResultData == null)
				{
					//// hole die individuelle Sicht Daten einf falls noch nicht vorhanden sind
					indivResultData = serviceErfolgZeitvergleich.GetErfolgZeitvergleichData(
					   true, withbudget, gridInfos, out errormsg);
					if (indivResultData == null && !string.IsNullOrEmpty(errormsg))
					{
						ShowFehlerAtGetTesterwData(errormsg);
					}
				}
			}

			if ((!IsIndividuell && midiasResultData == null)
			   ||
			   (IsIndividuell && indivResultData == null))
			{
				// The service data are torn down only when no tab is open; otherwise the open tabs
				// keep working and only this request is dropped.
				if (WorkItems.FindByType<ErfolgZeitTabWorkItem>().Count == 0)
				{
					serviceErfolgZeitvergleich?.TerminateWinData();
					Terminate();
				}

				return;
			}

			if (tabenInfos == null)
			{
				tabenInfos = serviceErfolgZeitvergleich.GeterfolgZeitvergleichTabsDesignData();
			}

			// A tab from a link click (values above 0) overrides the decoded start tab. A click
			// with tab 0 falls back to the decoded value, which is 0 unless a start view is stored
			// in State.
			if (newStarttabe > 0)
			{
				StartTabe = newStarttabe; //// ein neuer Graph (individuell oder midias); ein alter Graph ist noch aktiv
			}
			else
			{
				StartTabe = tabe;   //// es kam keine Tabe vom Graphen - diese Tabe ist aktiv
			}

			Activate(); //// WorkItem aktivieren

			//// index der übergebenn(StartTabe) vorhandenen ErfolgZeitTabWorkItem-workItem(workitem)-tabe    //d.h. welcher Graph ist als active zu setzen.
			//// wird auch die gesuchte Tabe nicht gefunden, wird ein neuer(+1) erzeugt
			bool openTabExist = false;

			// An existing tab is reused only when both the tab number and the view type match, so
			// the same tab number can be open once for each view type.
			ErfolgZeitTabWorkItem zeitTab = WorkItems.FindByType<ErfolgZeitTabWorkItem>().Where(
				(workItem) => StartTabe.HasValue).Where(
					(workItem) => workItem.TabenNummer == StartTabe).Where(
					(workItem) => (workItem.IsIndividuell == IsIndividuell)).FirstOrDefault();

			if (zeitTab != null)
			{
				zeitTab.IsOpen = true;
				zeitTab.Run();
				openTabExist = true;
			}

			if (openTabExist == false)
			{
				ErfolgZeitTabWorkItem tabZeitvergleichWorkItem;
				//// erzeuge RueckInstanzKey, erzeuge ein ErfolgZeitTabWorkItem, übergabe an das ErfolgZeitTabWorkItem InstanzKey, zwei Datasources für Grid und
				//// ein Graph, Tabenummer, run() ErfolgZeitTabWorkItem
				var returnInstanzKey = Guid.NewGuid().ToString(); //// RueckInstanzKey
				// The GUID serves as both the container key and the InstanceKey, so the close
				// event can find exactly this tab again.
				tabZeitvergleichWorkItem = WorkItems.AddNew<ErfolgZeitTabWorkItem>(returnInstanzKey);
				if (tabZeitvergleichWorkItem != null)
				{
					//// Parameter für diesen Graph im ETab
					tabZeitvergleichWorkItem.InstanceKey = returnInstanzKey;
					tabZeitvergleichWorkItem.IsIndividuell = IsIndividuell;
					// The tab gets the cached result object of its view, not a copy, so tabs of
					// the same view share one data instance.
					tabZeitvergleichWorkItem.ResultData = !IsIndividuell ? midiasResultData : indivResultData;
					tabZeitvergleichWorkItem.GridInfos = gridInfos;
					tabZeitvergleichWorkItem.TabenInfos = tabenInfos;
					tabZeitvergleichWorkItem.TabenNummer = StartTabe;
					tabZeitvergleichWorkItem.Run();
				}
			}
		}

		/// <summary>OnTabWorkItemClose aufgerufen von ErfolgZeitTabWorkItem</summary>
		[EventSubscription("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ErfolgZeitvergleichTabWorkItemClose")]
		public void OnTabWorkItemClose(object sender, DataEventArgs<string> e)
		{
			//// lese Anzahl der zeitvergleich workitems
			var tabCount = WorkItems.FindByType<ErfolgZeitTabWorkItem>();

			//// finde WorkItem
			tabCount.FirstOrDefault<ErfolgZeitTabWorkItem>(workitem => (workitem.InstanceKey == e.Data))?.Terminate();

			//// setze folgendes NUR, falls es das letzte Graphtab(Tabe==Sicht) war
			if (tabCount.Count == 1)
			{
				serviceErfolgZeitvergleich?.TerminateWinData();

				// Closing the lister views is best effort; an exception there must not keep this
				// work item from terminating.
				try
				{
					ActionManager.GetAction("Torderel.Raltevan.ApplicationComponents.Anse.CloseAllListerViews")?.Execute();
				}
				catch (Exception)
				{
					//// wenn alles schief geht
				}

				Terminate();
			}
		}

		/// <summary>OnLinkClicked aufgerufen von ErfolgZeitViewPresenter</summary>
		/// <param name="sender">sender</param>
		/// <param name="e">DataEventArgs ist key/value pair als string/bool</param>
		[EventSubscription("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ErfolgZeitvergleichLinkClicked")]
		public void OnLinkClicked(object sender, DataEventArgs<System.Collections.Generic.KeyValuePair<string, bool>> e)
		{
			if (e == null)
			{
				return;
			}

			var keyvalue = e.Data;

			//// erwarte tabenummer und isindividuell als string und bool
			if (Int32.TryParse(keyvalue.Key, out var tabe))
			{
				// The bool selects the view, true for individual and false for midiAs. A key that
				// is not a number is ignored.
				RunManageTabWorkItem(keyvalue.Value ? 1 : 0, tabe);
			}
		}

		/// <summary>OnLinkKontenAufspaltung aufgerufen von ErfolgZeitViewTabPresenter</summary>
		/// <param name="sender">sender</param>
		/// <param name="e">DataEventArgs ist key/value pair als string/bool</param>
		[EventSubscription("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ErfolgZeitvergleichKontenaufspaltung")]
		public void OnLinkKontenAufspaltung(object sender, DataEventArgs<string> e)
		{
			string dataValue = e?.Data;
			if (!string.IsNullOrEmpty(dataValue))
			{
				string[] dataValueParts = dataValue.Split(';');
				//// erwarte perNummer, varianznummer, midias als string, int, bool
				if (dataValueParts.Length > 2
					&& Int32.TryParse(dataValueParts[0], out int perNummer)
					&& Int32.TryParse(dataValueParts[1], out int varianznummer)
					&& Int32.TryParse(dataValueParts[2], out int midias))
				{
					try
					{
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
						serviceErfolgZeitvergleich.MakeKontenaufspaltung(perNummer, varianznummer, midias == 1);
					}
					finally
					{
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					}
				}
			}
		}

		/// <summary>Ausgabe der Multimessage bzw. EasyMessage wenn Fehler beim Lesen der Daten aufgetreten ist</summary>
		/// <param name="errormsg">besteht aud 2 Parts: erster Part ist 1 bzw 2; multimessage bzw easymessage; zweiter Part die eigentliche Message</param>
		private void ShowFehlerAtGetTesterwData(string errormsg)
		{
			if (string.IsNullOrWhiteSpace(errormsg))
			{
				return;
			}

			// Expected format is "kind|text", e.g. "2|Datei fehlt" shows the text through message
			// 00117. Kinds other than 1 or 2 are ignored without a message.
			int part1End = errormsg.IndexOf('|');
			if (part1End == -1)
			{
				return; //// query gibt eine 2parts Antwort mit 1|bla oder 2|bla. muss treffen!
			}

			if (Int32.TryParse(errormsg.Substring(0, part1End), out int part1Messagekind))
			{
				//// MultiMessage
				if (part1Messagekind == 1)
				{
					ActionParameter actionParam = null;
					try
					{
						// The parameter must exist before the action runs, and the finally block
						// removes it even when the action is missing or throws.
						actionParam = ActionManager.AddNewActionParameter("Torderel.Raltevan.ApplicationComponents.Anse.MultiMsgManagerShowAusw", null, null, errormsg.Substring(part1End + 1));

						IAction action = ActionManager.GetAction("Torderel.Raltevan.ApplicationComponents.Anse.MultiMsgManagerShowAusw");
						if (action == null)
						{
							return; //// da ist was wirklich schief gelaufen
						}

						action.Execute();
					}
					finally
					{
						if (actionParam != null)
						{
							ActionManager.RemoveActionParameter(actionParam);
						}
					}
				}
				else if (part1Messagekind == 2)
				{
					object[] data = { errormsg.Substring(part1End + 1) };
					EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00117", data);
				}
			}
		}
	}
}
