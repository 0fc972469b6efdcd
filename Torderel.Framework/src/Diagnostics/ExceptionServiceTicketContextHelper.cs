using System;
using Torderel.Framework.WorkItemModel;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// Helper class to set exception notification values on the dictionary of the root workitem state.
	/// </summary>
	public static class ExceptionServiceTicketContextHelper
	{
		/// <summary>
		/// Helper func to safely get the service ticket information dictionary; returns null if it is not available.
		/// </summary>
		[Pure]
		[CanBeNull]
		[ContractAnnotation("workItem:null => null")]
		private static IDictionary<string, string> GetServiceTicketInformation(WorkItem workItem)
		{
			IDictionary<string, string> serviceTicketInfos = null;
			try
			{
				// Every step of the path is checked so a missing root, state or entry returns null
				// instead of throwing.
				if (workItem != null && workItem.RootWorkItem != null && workItem.RootWorkItem.State != null
					&& workItem.RootWorkItem.State["ServiceTicketRoutingInfo"] != null)
				{
					// An entry of another type also yields null through the as cast, and the
					// caller then overwrites it with a new dictionary.
					serviceTicketInfos = workItem.RootWorkItem.State["ServiceTicketRoutingInfo"] as IDictionary<string, string>;
				}
			}
			// Exception Handling is fully implemented and exceptions must not occur.
			catch
			{
			}
			return serviceTicketInfos;
		}

		/// <summary>
		/// There is no need to display the exception caption any more since it is always empty.
		/// This is to avoid missing or confusing information in the ExceptionDisplayForm.
		/// The subject a ExceptionDisplayForm is based on is the current product the productivity path is retrieved from otherwise
		/// The process the error occured in.
		/// </summary>
		/// <param name="workItem">The current working item from where the information should be extracted.</param>
		/// <returns>Returns <see cref="String.Empty"/> always for back compatibility issues.</returns>
		[Obsolete("No longer supported. Will allways return string.Empty")]
		public static string GetExceptionInfoCaption(WorkItem workItem)
		{
			// Kept only so existing callers compile; the work item is ignored.
			return string.Empty;
		}

		/// <summary>
		/// Updates the extracted service ticket information from the startup prompt as closest as possible to that.
		/// </summary>
		/// <param name="startArguments">The start arguments typical of the Main method of the client starter.</param>
		/// <param name="workItem">Any workItem that is a part of that startup prompt should be sufficient here.</param>
		public static void UpdateServiceTicketInformationFromStartArguments(string[] startArguments, WorkItem workItem)
		{
			// At least two arguments are needed because index 1 is read as the productivity path;
			// index 0 is not used.
			if (startArguments == null || startArguments.Length <= 1)
				return;
			var productivityPath = startArguments[1];
			// This sets ProductName for all threads.
			ExceptionInfo.ProductName = productivityPath;
			// The prefix match ignores case but the Replace below is case-sensitive, so
			// "remoteservicekey:ABC" keeps its prefix while "RemoteServiceKey:ABC" becomes "ABC".
			var remoteServiceKey = startArguments.FirstOrDefault(startArgument => startArgument.StartsWith("RemoteServiceKey:", System.StringComparison.OrdinalIgnoreCase));
			if (remoteServiceKey != null)
				remoteServiceKey = remoteServiceKey.Replace("RemoteServiceKey:", string.Empty);
			// The remote service key goes in as the component name and the service contact name is
			// cleared.
			UpdateServiceTicketInformation(productivityPath, remoteServiceKey, null, workItem);
		}

		/// <summary>
		/// Updates the extracted service ticket information from the given productivity DTO.
		/// </summary>
		/// <param name="productivity">the current DTO from the RootWorkItem.State.</param>
		/// <param name="workItem">Any workItem that is a part of that startup prompt should be sufficient here.</param>
		public static void UpdateServiceTicketInformationFromProductivity(ServiceBus.Contracts.Productivity productivity, WorkItem workItem)
		{
			if (productivity == null)
				return;
			// The assessment year is formatted invariantly, so it goes in as the service contact
			// name in a culture-neutral form.
			UpdateServiceTicketInformation(productivity.StartInfo, productivity.CompId, productivity.AssessmentYear.ToString(System.Globalization.CultureInfo.InvariantCulture), workItem);
		}

		/// <summary>
		/// Updates the extracted service ticket information with all given information available as closest as possible to that.
		/// Furthermore exception service specific information is read from the root workitem and must be set before.
		/// </summary>
		/// <param name="productName">The current product opened in the browser in our converted world.</param>
		/// <param name="component">The component relevant for the current non productivity product. I.e. ProductVersion for the LawPushClient or BasisProToolsStarter.</param>
		/// <param name="serviceContactName">The contact person for the serviceTicket. Either the productivity path or the component name needs to be set here.</param>
		/// <param name="workItem">Any workItem that is a part of that startup prompt should be sufficient here.</param>
		public static void UpdateServiceTicketInformation([CanBeNull] string productName, [CanBeNull] string component, [CanBeNull] string serviceContactName, WorkItem workItem)
		{
			if (workItem == null)
				return;

			// The dictionary always lives on the root work item so all work items of the tree
			// share one routing entry.
			WorkItem rootWorkItem = workItem.RootWorkItem;
			if (rootWorkItem == null || rootWorkItem.State == null)
				return;

			var serviceTicketInformation = GetServiceTicketInformation(rootWorkItem);

			if (serviceTicketInformation == null)
			{
				// Created and stored before populating so later calls update the same instance in
				// place.
				serviceTicketInformation = new Dictionary<string, string>();
				rootWorkItem.State["ServiceTicketRoutingInfo"] = serviceTicketInformation;
			}
			PopulateDictionaryWithNewServiceTicketInfos(productName, component, serviceContactName, serviceTicketInformation);
		}

		/// <summary>
		/// This function adds new service ticket infos to the given service ticket information dictionary.
		/// The product name is only overridden if the new value is not null and not string.Empty.
		/// </summary>
		/// <param name="productName">The current product opened in the browser in our converted world, otherwise null.</param>
		/// <param name="component">The component relevant for the current product. I.e. ProductVersion for the LawPushClient or BasisProToolsStarter.</param>
		/// <param name="serviceContactName">The contact person for the serviceTicket. Either the productivity path or the component name needs to be set here.</param>
		/// <param name="serviceTicketInfos">The service ticket information dictionary that should be updated with the new infos.</param>
		private static void PopulateDictionaryWithNewServiceTicketInfos(string productName, string component, string serviceContactName, IDictionary<string, string> serviceTicketInfos)
		{
			// An existing product name is kept when the new one is null or empty, so a later
			// update without product does not erase it.
			if (serviceTicketInfos.ContainsKey("ProductName"))
			{
				if (!string.IsNullOrEmpty(productName))
					serviceTicketInfos["ProductName"] = productName;
			}
			else
			{
				serviceTicketInfos.Add("ProductName", productName ?? string.Empty);
			}
			// Component and contact name are always overwritten, with null becoming empty, so an
			// update without them clears earlier values.
			if (serviceTicketInfos.ContainsKey("ComponentName"))
				serviceTicketInfos["ComponentName"] = component ?? string.Empty;
			else
				serviceTicketInfos.Add("ComponentName", component ?? string.Empty);
			if (serviceTicketInfos.ContainsKey("ServiceContactName"))
				serviceTicketInfos["ServiceContactName"] = serviceContactName ?? string.Empty;
			else
				serviceTicketInfos.Add("ServiceContactName", serviceContactName ?? string.Empty);
		}
	}
}
