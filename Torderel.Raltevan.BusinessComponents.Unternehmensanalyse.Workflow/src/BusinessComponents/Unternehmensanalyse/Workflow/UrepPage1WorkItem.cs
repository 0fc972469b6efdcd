using System;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.ActionModel;
using Torderel.Framework.MicroParts;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using System.Data;
using Torderel.Raltevan.Kernel;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	/// <summary>
	/// WorkItem class for the UrepPage1 SmartPart.
	/// </summary>
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepPage1WorkItem")]
	[ActionContext("WorkItem")]
	public class UrepPage1WorkItem : RaltevanWorkItemBase
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		[InjectionConstructor]
		public UrepPage1WorkItem()
			: base()
		{}

		/// <summary>
		/// Use this method to release managed resources.
		/// </summary>
		/// <param name="disposing"><see langword="true"/> if managed resources should be disposed, <see langword="false"/> otherwise</param>
		protected override void Dispose(bool disposing)
		{
			// Clears the page reference once, on the first managed dispose; a repeated Dispose
			// call skips it but still reaches the base class.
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
		/// Returns true when the logo setting in column 18 of the first row is 0. Values 1, 2 and
		/// other unlisted values show a message and return false; value 3 shows its message and
		/// returns true, so the caller also sees true there.
		/// </summary>
		public bool Validate()
		{
			string msgId = "";
			bool needDownloadDocs = false;	// neue oder geänderte Dokumente sind zu Laden

			// Column 18 is read by index, so at least 19 columns are required; a smaller, empty or
			// null table skips every message and returns false.
			if (DataSetVariables != null && DataSetVariables.Rows.Count > 0 && DataSetVariables.Columns.Count > 18)
			{
				DataRow drLogo = DataSetVariables.Rows[0];
				if (drLogo != null)
				{
					// The cell is unboxed straight to Int16, so a value stored as any other type,
					// or DBNull, throws InvalidCastException.
					switch ((Int16)drLogo[18])
					{
					case 0:
						return true;
					case 1:
						msgId = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00069";
						break;
					case 2:
						msgId = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00070";
						break;
					case 3:
						msgId = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00119";
						// Only this case sets the flag that makes the method return true after its
						// message has been shown.
						needDownloadDocs = true;
						break;
					default:
						msgId = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00120";
						break;
					}
				}
			}

			UrepWizardWorkItem urepwizard = Parent as UrepWizardWorkItem;
			// No message is shown when the page has no wizard parent or when the table gave no
			// message id.
			if ((urepwizard != null) && !String.IsNullOrEmpty(msgId))
			{
				urepwizard.EasyMessageShow(msgId, null, "");
			}

			return needDownloadDocs;
		}
		#endregion Workflow methods

		#region Actions
		/// <summary>
		/// Radio changes on this page only make the wizard rebuild its nodes; nothing is stored
		/// here.
		/// </summary>
		[ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UreportAuswRadioChanged")]
		public void OnRadioPropertyChanged()
		{
			(Parent as UrepWizardWorkItem)?.UpdateNodes();
		}
		#endregion Actions

		#region Protected methods
		protected override void OnRunStarted()
		{
			base.OnRunStarted();
			RunWizardPage();
		}

		protected override void OnTerminated()
		{
			Tracer.Information(TraceCategories.Default, "UrepPage1WorkItem: OnTerminated");

			base.OnTerminated();
		}
		#endregion Protected methods

		#region Private Methods
		/// <summary>
		/// The parameters are put into State before the SmartPart is created, so the screen can
		/// read them while it is being built.
		/// </summary>
		private void RunWizardPage()
		{
			Tracer.Information(TraceCategories.Default, "UrepPage1WorkItem: RunWizardPage");

			// An empty or null table is not stored, so whatever the state held before stays in
			// place.
			if ((DataSetVariables != null) && (DataSetVariables.Rows.Count > 0))
			{
				State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepWizardPage1Params"] = DataSetVariables;
			}

			SmartPartPage = SmartPartManager.AddNewSmartPart(
				@"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage1SmartPart",
				@"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage1SmartPart",
				this);

		}
		#endregion Private Methods
	}
}
