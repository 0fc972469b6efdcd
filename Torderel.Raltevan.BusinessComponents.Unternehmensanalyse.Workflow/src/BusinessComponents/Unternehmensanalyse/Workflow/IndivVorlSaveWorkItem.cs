using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.Help;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	/// <summary>
	/// Opens the window for saving or renaming a template and points its help link at the topic
	/// that fits the mode.
	/// </summary>
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivVorlSaveWorkItem")]
	[ActionContext("WorkItem")]
	public class IndivVorlSaveWorkItem : RaltevanWorkItemBase
	{
		private IWorkspace workspace;
		private ISmartPart indivVorlSaveSmartPart;

		/// <summary>
		/// Selects the mode: the literal "egal", a value containing a semicolon, or anything else
		/// including null or empty.
		/// </summary>
		public string FallIdVorlagenname { get; set; }

		[InjectionConstructor]
		public IndivVorlSaveWorkItem()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && !IsDisposed)
			{
				indivVorlSaveSmartPart = null;
			}
			base.Dispose(disposing);
		}

		protected override void OnRunStarted()
		{
			base.OnRunStarted();
			RunIndivVorlSave();
		}

		protected override void OnTerminated()
		{
			Tracer.Information(TraceCategories.Default, $"IndivVorlSaveWorkItem: {"OnTerminated"}");
			base.OnTerminated();
		}

		private void RunIndivVorlSave()
		{
			Tracer.Information(TraceCategories.Default, $"IndivVorlSaveWorkItem: {"RunIndivVorlSave"}");
			workspace = base.CreateSdiWorkspace();
			if (workspace == null)
			{
				return;
			}
			var helpManager = base.Services.Get<IHelpManager>();
			// Without a help manager, help info or a first link carrying a "helpKey" parameter,
			// the help topic is left unchanged and only the window opens.
			IHelpInfo helpInfo = helpManager?.GetHelpInfo("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Presentation.IndivVorlSaveView.IndivVorlSaveView");
			if (helpInfo != null && helpInfo.HelpLinkRefs != null && helpInfo.HelpLinkRefs.Count > 0)
			{
				IHelpLinkRef helpLinkRef = helpInfo.HelpLinkRefs[0];
				if (helpLinkRef != null && helpLinkRef.HelpLink != null && helpLinkRef.HelpLink.CustomParameters != null && helpLinkRef.HelpLink.CustomParameters.ContainsKey("helpKey"))
				{
					string text = "anse5063.htm";
					// "egal" is checked first; since it has no semicolon the order does not change
					// the result, but a semicolon value never reaches the default topic.
					if (!string.IsNullOrEmpty(FallIdVorlagenname) && FallIdVorlagenname == "egal")
					{
						text = "anse5069.htm";
					}
					else if (!string.IsNullOrEmpty(FallIdVorlagenname) && FallIdVorlagenname.IndexOf(';') != -1)
					{
						text = "anse5066.htm";
					}
					helpLinkRef.HelpLink.CustomParameters["helpKey"] = text;
					// Both parameters get the same topic so the fallback help path opens the same
					// page as helpKey.
					helpLinkRef.HelpLink.CustomParameters["LexinformFallbackPathParameter"] = "-topic " + text;
				}
			}
			// The raw value is passed to the view unchanged, so the view decides the rename mode
			// by the same rules.
			base.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseIndivRenameMode"] = FallIdVorlagenname;
			indivVorlSaveSmartPart = base.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivVorlSaveSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivVorlSaveSmartPart", this);
			base.RegisterTerminatingResponsibleItems(workspace, indivVorlSaveSmartPart);
			workspace.Show(indivVorlSaveSmartPart);
		}
	}
}
