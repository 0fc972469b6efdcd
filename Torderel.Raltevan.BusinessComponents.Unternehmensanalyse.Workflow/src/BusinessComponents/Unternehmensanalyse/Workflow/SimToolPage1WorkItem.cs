namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	using System.Data;
	using System.Diagnostics.CodeAnalysis;

	using Torderel.Framework.ActionModel;
	using Torderel.Framework.Diagnostics;
	using Torderel.Framework.ObjectBuilder;
	using Torderel.Framework.PresentationModel.SmartParts;
	using Torderel.Framework.WorkItemModel;
	using Torderel.Raltevan.Kernel;

	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolPage1WorkItem")]
	[ActionContext("WorkItem")]
	public class SimToolPage1WorkItem : RaltevanWorkItemBase
	{
		#region Construction/Destruction

		[InjectionConstructor]
		public SimToolPage1WorkItem()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (!IsDisposed)
				{
					SmartPartPage = null;
				}
				base.Dispose(disposing);
			}
			else
			{
				base.Dispose(false);
			}
		}

		#endregion

		#region Properties

		public ISmartPart SmartPartPage { get; private set; }

		public DataTable DataTableVariables { private get; set; }

		#endregion

		#region Public

		#endregion

		#region Methode für Presenter

		/// <summary>
		/// Page 1 may go on when nothing has been clicked yet or when the state value in column 1
		/// is 3. Values 1, 2 and anything else show a message and block. A null, empty or too
		/// narrow table gives false with no message.
		/// </summary>
		public bool Validate()
		{
			var strErr = "";
			var result = false;

			if ((DataTableVariables != null) && (DataTableVariables.Rows.Count > 0) && (DataTableVariables.Columns.Count > 4))
			{
				var row = DataTableVariables.Rows[0];
				if (row != null)
				{
					var i = (int)row[1];
					// Zero means nothing was clicked after the page opened, so the page passes
					// with no message at all.
					if (i == 0) //Nach dem Öffnen noch auf nichts geklickt
					{
						return true;
					}
					switch(i)
					{
						case 1:
							strErr = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00135";
							break;
						case 2:
							strErr = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00136";
							break;
						case 3:
							strErr = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00137";
							// Case 3 passes, yet its message is still shown, because strErr is set
							// and is not cleared.
							result = true;
							break;
						default:
							strErr = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00138";
							break;
					}
				}
			}

			// The parent can be some other work item, or missing. In that case the message is
			// dropped and the result is unchanged.
			var simToolWizardWorkItem = Parent as SimToolWizardWorkItem;
			if (!string.IsNullOrEmpty(strErr))
			{
				simToolWizardWorkItem?.EasyMessageShow(strErr);
			}

			return result;
		}
		#endregion

		#region Event-Handler

		[ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolAuswRadioChanged")]
		public void OnRadioPropertyChanged()
		{
			// A change of radio button rebuilds the step list in the parent wizard, since the
			// comparison type decides which pages follow.
			var smParent = Parent as SimToolWizardWorkItem;
			smParent?.UpdateNodes();
		}

		#endregion

		#region Private

		protected override void OnRunStarted()
		{
			base.OnRunStarted();
			RunWizardPage();
		}

		protected override void OnTerminated()
		{
			Tracer.Information(TraceCategories.Default, "SimToolPage1WorkItem: OnTerminated");
			base.OnTerminated();
		}

		private void RunWizardPage()
		{
			Tracer.Information(TraceCategories.Default, "SimToolPage1WorkItem: RunWizardPage");
			// The table goes into State only when it has columns. Otherwise the smart part is
			// created without these parameters.
			if ((DataTableVariables != null) && (DataTableVariables.Columns.Count > 0))
			{
				State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.SimToolWizardPage1Params"] = DataTableVariables;
			}

			SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.SimToolPage1SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.SimToolPage1SmartPart", this);
		}

		#endregion
	}
}
