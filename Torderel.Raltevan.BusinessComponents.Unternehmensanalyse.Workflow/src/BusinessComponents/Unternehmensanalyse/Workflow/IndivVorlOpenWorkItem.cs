using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;
using System;
using System.Data;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	/// <summary>
	/// Opens the window that lists saved templates and, on request, hands a chosen template over to
	/// the preview step.
	/// </summary>
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivVorlOpenWorkItem")]
	[ActionContext("WorkItem")]
	public class IndivVorlOpenWorkItem : RaltevanWorkItemBase
	{
		private IWorkspace workspace;
		private ISmartPart indivVorlOpenSmartPart;

		/// <summary>
		/// Caller must set this before Run; it is passed to the window through State under the
		/// IndivVorlListBox2 key, and a null value is passed on unchanged.
		/// </summary>
		public DataTable VorlagenDataTable { get; set; }

		[InjectionConstructor]
		public IndivVorlOpenWorkItem()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && !IsDisposed)
			{
				indivVorlOpenSmartPart = null;
			}
			base.Dispose(disposing);
		}

		protected override void OnRunStarted()
		{
			base.OnRunStarted();
			RunIndivVorlOpen();
		}

		protected override void OnTerminated()
		{
			Tracer.Information(TraceCategories.Default, $"IndivVorlOpenWorkItem: {"OnTerminated"}");
			base.OnTerminated();
		}

		private void RunIndivVorlOpen()
		{
			Tracer.Information(TraceCategories.Default, $"IndivVorlOpenWorkItem: {"RunIndivVorlOpen"}");
			// Without a workspace nothing is shown and the run ends silently, leaving the smart
			// part null.
			workspace = base.CreateSdiWorkspace();
			if (workspace == null)
			{
				return;
			}
			// State has to be filled before the smart part is created so the view can read the
			// table when it is built.
			base.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivVorlListBox2"] = VorlagenDataTable;
			indivVorlOpenSmartPart = base.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivVorlOpenSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivVorlOpenSmartPart", this);
			// Closing the workspace or the smart part terminates this work item.
			base.RegisterTerminatingResponsibleItems(workspace, indivVorlOpenSmartPart);
			workspace.Show(indivVorlOpenSmartPart);
		}

		[ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivAuswVorlageOpen")]
		public void VorlageOpen()
		{
			ActionParameter actionParameter = base.ActionManager.GetActionParameter("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivAuswVorlageOpen");
			if (actionParameter == null || actionParameter.Data == null)
			{
				return;
			}
			// Expected format is "<FallId>;<template name>", split at the first semicolon, so
			// "12;Quartal;neu" gives FallId 12 and name "Quartal;neu".
			string text = actionParameter.Data as string;
			if (!string.IsNullOrEmpty(text))
			{
				int semicolonIndex = text.IndexOf(';');
				if (semicolonIndex != -1 && int.TryParse(text.Substring(0, semicolonIndex), out var result))
				{
					int fallId = result;
					string vorlagenname = text.Substring(semicolonIndex + 1);
					// A zero or negative id, or an empty name after the semicolon, is ignored
					// without any message.
					if (fallId > 0 && !string.IsNullOrEmpty(vorlagenname))
					{
						// Reuses an existing preview work item under the same id, so the new
						// FallId overwrites the old one before Run.
						IndivVorlPreviewWorkItem indivVorlPreviewWorkItem = base.WorkItems.Get<IndivVorlPreviewWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivVorlPreviewWorkItem") ?? base.WorkItems.AddNew<IndivVorlPreviewWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivVorlPreviewWorkItem");
						if (indivVorlPreviewWorkItem != null)
						{
							indivVorlPreviewWorkItem.FallId = fallId;
							indivVorlPreviewWorkItem.Run();
						}
					}
				}
			}
		}
	}
}
