using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;
using System.Data;
using System.Windows.Forms;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Framework.Messages;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	/// <summary>
	/// WorkItem class for the UrepPage2 SmartPart.
	/// </summary>
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepPage2WorkItem")]
	[ActionContext("WorkItem")]
	public class UrepPage2WorkItem : RaltevanWorkItemBase
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		[InjectionConstructor]
		public UrepPage2WorkItem()
			: base()
		{}

		/// <summary>
		/// Use this method to release managed resources.
		/// </summary>
		/// <param name="disposing"><see langword="true"/> if managed resources should be disposed, <see langword="false"/> otherwise</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (!IsDisposed))
			{
				// Set smartparts explicitly to null
				SmartPartPage = null;
			}

			// Dispose base class
			base.Dispose(disposing);
		}

		#region Properties
		/// <summary>
		/// Gets or sets the SmartPart Page
		/// </summary>
		/// <value>The SmartPart Page</value>
		public ISmartPart SmartPartPage { get; private set; }

		/// <summary>
		/// Gets or sets the dataset variables.
		/// </summary>
		/// <value>The dataset variables.</value>
		public DataTable DataSetVariables { get; set; }
		#endregion Properties

		#region Workflow methods
		/// <summary>
		/// Passes only when exactly one row has Col_Selected equal to 1; zero or several selections
		/// show different messages and return false.
		/// </summary>
		public bool Validate()
		{
			int iCountSelDocs = 0;  // Anzahl der aktuell ausgewaehlten Dokumente
			if (DataSetVariables != null && DataSetVariables.Rows.Count > 0)
			{
				foreach (DataRow dr in DataSetVariables.Rows)
				{
					// Col_Selected must hold a boxed int; DBNull or any other numeric type throws
					// on the cast.
					if ((int)dr["Col_Selected"] == 1)
					{
						iCountSelDocs++;
					}
				}

				if (iCountSelDocs == 1)
				{
					return true;
				}
			}

			// An empty or null table also ends here with a count of 0, so it gets the "no file
			// selected" message.
			UrepWizardWorkItem urepwizard = Parent as UrepWizardWorkItem;
			// 0            kein Dokument ausgewaehlt
			// sonst        mehr als ein Dokument ausgewaehlt
			if (urepwizard != null)
			{
				urepwizard.EasyMessageShow((iCountSelDocs == 0) ? "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00075" : // "Keine Datei ausgewaehlt."
					"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00118", null, "");	// "Genau eine Datei ist auszuwaehlen."
			}

			return false;
		}
		#endregion Workflow methods

		#region Protected methods
		protected override void OnRunStarted()
		{
			base.OnRunStarted();
			RunWizardPage();
		}

		protected override void OnTerminated()
		{
			Tracer.Information(TraceCategories.Default, "UrepPage2WorkItem: OnTerminated");
			base.OnTerminated();
		}
		#endregion Protected methods

		#region Private Methods
		private void RunWizardPage()
		{
			Tracer.Information(TraceCategories.Default, "UrepPage2WorkItem: RunWizardPage");

			if ((DataSetVariables != null) && (DataSetVariables.Rows.Count > 0))
			{
				State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepWizardPage2Params"] = DataSetVariables;
			}

			SmartPartPage = SmartPartManager.AddNewSmartPart(
				@"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage2SmartPart",
				@"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage2SmartPart",
				this);

		}
		#endregion Private Methods

		#region Actions
		/// <summary>
		/// Deletes the selected documents after the user confirms. The rows are removed from the
		/// table only when the service reports full success.
		/// </summary>
		[ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepsDeleteTheDocs")]
		public void DocDeleteAction()
		{
			var urwiwi = this.Parent as UrepWizardWorkItem;   // UrepWizardWorkItem
			// Without a wizard parent or rows there is nothing to confirm or delete, so the action
			// quietly does nothing.
			if (urwiwi == null || this.DataSetVariables == null || this.DataSetVariables.Rows.Count == 0)
			{
				return;
			}

			if (urwiwi.ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00457", null) != MessageResult.YES)
			{
				return;
			}

			var srv = this.Services.Get<IDocsDeleteDlgService>();
			if (srv == null)
			{
				return;
			}

			// Result codes: -1 means leave without a message, 0 means full success and drop the
			// selected rows, 1 to 3 and any other value show their matching message.
			var result = srv.DeleteDocuments(this.DataSetVariables, 4, false);
			if (result == -1)
			{
				return;
			}

			if (result == 0)
			{
				int ii;
				// Delete() on a row that was added and not yet accepted takes it out of the
				// collection at once, and the index is stepped back so the next row is not
				// skipped. A row that stays in the collection in a Deleted state would throw on
				// the next Col_Selected read.
				for (ii = 0; ii < this.DataSetVariables.Rows.Count; ii++)
				{
					if ((int)this.DataSetVariables.Rows[ii]["Col_Selected"] == 1)
					{
						this.DataSetVariables.Rows[ii].Delete();
						ii--;
					}
				}

				return;
			}

			string msgId;
			switch (result)
			{
			case 1: msgId = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00458"; break;    // "Keine Datei geloescht: Es wurden keine geeigneten oder eindeutigen Dateinamen im Arbeitsverzeichnis gefunden."
			case 2: msgId = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00459"; break;    // "Keine Datei geloescht: Es sind einzelne Dateien gesperrt (ggf. zur Ansicht geoeffnet)."
			case 3: msgId = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00460"; break;    // "Teilweise Fehler bei geloeschten Dateien aufgetreten."
			default: msgId = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00461"; break; // "Dateien wurden geloescht."
			}

			urwiwi.EasyMessageShow(msgId, null, "");
		}
		#endregion Actions
	}
}
