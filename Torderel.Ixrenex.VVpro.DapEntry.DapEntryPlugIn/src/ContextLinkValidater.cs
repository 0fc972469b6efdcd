using System.Collections.Generic;
using Torderel.Arbeitsplatz.Core.Business;
using Torderel.Arbeitsplatz.Core.PlugInInterfaces;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Ixrenex.VVpro.DapEntry.DapEntryPlugIn
{
	/// <summary>
	/// Answers every context-link query with the same result, so links for this plug-in are always
	/// enabled and visible whatever the context or provided object.
	/// </summary>
	public sealed class ContextLinkValidater : 
		WorkItem,
		IContextEntryValidater
	{
		public ContextEntryValidation EntryIsValid(IList<IActiveObjectContext> objectContext, IObjectProvider providedObject)
		{
			var contextEntry = new ContextEntryValidation
			{
				IsEnabled = true,
				IsVisible = true
			};

			return contextEntry;
		}
	}
}
