using System;
using Torderel.Arbeitsplatz.Core.PlugIns;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using System.Collections.Generic;
using Torderel.Ixrenex.VVpro.Business;

namespace Torderel.Ixrenex.VVpro.DapEntry.DapEntryPlugIn
{
	public class UIWorkItemEntryPoint :
		UIWorkItem, IUIWorkItemEntryPoint		
	{
		IList<Prerequisite> prerequisites;
		public void Init(IList<Prerequisite> prerequisites)
		{
			this.prerequisites = prerequisites;
		}

		public bool IsNaviAvailable(string key)
		{
			return false;
		}

		public ISmartPart GetNaviSmartPart(string key)
		{
			return null;
		}

		public object Request(string requestKey, string objectKey, object[] customParameters)
		{
		   return null;
		}

		public void Execute(string command, object[] parameters)
		{
		}

		protected override void OnRunStarted()
		{
			// Records the last step that completed, so a failure can be traced to the call that
			// threw; 9 means every step finished.
			int stepCounter = 0;

			base.OnRunStarted();
			stepCounter = 1;

			try
			{
				// Configuration and plug-in manager are taken from the root work item, but message
				// service and manager from this work item's own services.
				Torderel.Framework.ConfigurationModel.IConfigurationManager config = ((Torderel.Framework.WorkItemModel.WorkItem)RootWorkItem).Services.Get<Torderel.Framework.ConfigurationModel.IConfigurationManager>();
				stepCounter = 2;
				Torderel.Framework.ConfigurationModel.IConfigurationContext configContext = config.GetConfigurationContext("Torderel.Ixrenex.VVpro.DapEntry");
				stepCounter = 3;
				Torderel.Framework.PlugInModel.IPlugInManager plugInManager = ((Torderel.Framework.WorkItemModel.WorkItem)RootWorkItem).Services.Get<Torderel.Framework.PlugInModel.IPlugInManager>();
				stepCounter = 4;
				// The business component has to be loaded and activated before the message source
				// is set up.
				plugInManager.LoadPlugIn(configContext, "Torderel.Ixrenex.VVpro.DapEntry.BusinessLogic.Component");
				stepCounter = 5;
				plugInManager.ActivatePlugIns();
				stepCounter = 6;

                // Hier einmalig die Quelle setzen
                IMessageService messageService = Services.Get<IMessageService>();
                stepCounter = 7;
                ITorderelManager torderelManager = Services.Get<ITorderelManager>();
                stepCounter = 8;

                messageService.SetupMessageSource_Allgemein(torderelManager.ProgrammPath);
                stepCounter = 9;
            }
			catch (Exception ex)
			{
				try
				{
					// Overwrites any earlier value so the reported step is the one reached here;
					// an error while tagging must not hide the original exception.
					if (ex.Data.Contains("StepCounter"))
						ex.Data["StepCounter"] = stepCounter;
					else
						ex.Data.Add("StepCounter", stepCounter);
				}
				catch
				{ }

				Torderel.Ixrenex.VVpro.Interface.EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
			}

		}
	}
}
