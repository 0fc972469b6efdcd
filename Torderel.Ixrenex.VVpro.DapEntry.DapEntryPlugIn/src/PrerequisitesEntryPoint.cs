using System.Collections.Generic;
using Torderel.Arbeitsplatz.Core.PlugIns;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Ixrenex.VVpro.DapEntry.DapEntryPlugIn
{
	public sealed class PrerequisitesEntryPoint : IPrerequisitesEntryPoint
	{
		private WorkItem _workItem;
		private IList<Prerequisite> _prerequisites;

		/// <summary>
		/// The container builds this through the injection constructor and supplies the work item
		/// as a service dependency.
		/// </summary>
		[InjectionConstructor]
		public PrerequisitesEntryPoint([ServiceDependency] WorkItem workItem)
		{
			_workItem = workItem;
		}

		public IList<Prerequisite> GetPrerequisites()
		{
			// Created lazily once and then reused, so every caller gets the same empty list and
			// nothing is ever a prerequisite.
			if (_prerequisites == null)
			{
				_prerequisites = new List<Prerequisite>();
			}
			return _prerequisites;
		}
	}
}
