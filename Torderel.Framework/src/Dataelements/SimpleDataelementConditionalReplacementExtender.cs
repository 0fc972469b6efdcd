using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Torderel.Framework.Extenders;

namespace Torderel.Framework.Dataelements
{
	/// <summary>
	/// The replacement extender of a conditional criteria group: the active criterium is the
	/// first one of the group all of whose conditions hold for the instance in the extender
	/// context. A condition holds when the value of its data element (found by project deid among
	/// the properties the parameter values dependency names) equals its parameter.
	/// </summary>
	public class SimpleDataelementConditionalReplacementExtender : IDataelementsReplacementExtender
	{
		private readonly string criteriaGroupName;
		private readonly string parameterValuesDependency;
		private readonly IProjectInventory projectInventory;
		private readonly IDataelementManager dataelementManager;

		/// <param name="criteriaGroupName">The internal name of the conditional criteria group.</param>
		/// <param name="parameterValuesDependency">Property path(s), separated by ';', of the values the conditions are checked against.</param>
		/// <param name="projectInventory">The inventory holding the criteria group.</param>
		/// <param name="dataelementManager">Finds the data element assigned to a property; may be null.</param>
		public SimpleDataelementConditionalReplacementExtender(string criteriaGroupName, string parameterValuesDependency, IProjectInventory projectInventory, IDataelementManager dataelementManager)
		{
			IsActive = true;
			this.criteriaGroupName = criteriaGroupName;
			this.parameterValuesDependency = parameterValuesDependency;
			this.projectInventory = projectInventory;
			this.dataelementManager = dataelementManager;
		}

		public bool IsActive { get; set; }

		public bool CanExtend(object extendee, IExtenderContext extenderContext)
		{
			return true;
		}

		/// <summary>
		/// The first criterium whose conditions all hold, or null when none does or the context
		/// holds no instance.
		/// </summary>
		public IReplacementCriterium GetActiveReplacementCriterium(IExtenderContext extenderContext)
		{
			if (extenderContext == null || projectInventory == null || string.IsNullOrEmpty(parameterValuesDependency))
			{
				return null;
			}

			IDefinedReplacementCriteriaGroup group = projectInventory.TryGetCriteriaGroup(criteriaGroupName);
			if (group == null)
			{
				return null;
			}

			foreach (InstanceExtenderContextItem item in extenderContext.GetContextItems<InstanceExtenderContextItem>())
			{
				if (item.Instance == null)
				{
					continue;
				}

				IDictionary<int, object> values = ReadParameterValues(item.Instance);
				foreach (IDefinedReplacementCriterium criterium in group.Criteria)
				{
					if (AllConditionsHold(criterium, values))
					{
						return new ReplacementCriterium(group.InternalCriteriaGroupName, criterium.InternalCriteriumName);
					}
				}
				return null;
			}
			return null;
		}

		/// <summary>
		/// The values of the dependency properties by the project deid of their data element.
		/// </summary>
		private IDictionary<int, object> ReadParameterValues(object instance)
		{
			var values = new Dictionary<int, object>();
			foreach (string path in parameterValuesDependency.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				object owner;
				PropertyDescriptor property = DataelementAttribute.GetPropertyForPropertyPath(path.Trim(), instance, out owner);
				if (property == null || owner == null)
				{
					continue;
				}

				IDataelement dataelement = dataelementManager != null ? dataelementManager.TryGetAssignedDataelement(owner, property) : null;
				if (dataelement != null)
				{
					values[dataelement.ProjectDeid] = property.GetValue(owner);
				}
			}
			return values;
		}

		private static bool AllConditionsHold(IDefinedReplacementCriterium criterium, IDictionary<int, object> values)
		{
			foreach (IDefinedReplacementCriteriumCondition condition in criterium.Conditions)
			{
				object value;
				if (!values.TryGetValue(condition.ProjectDeid, out value) || value == null
					|| !string.Equals(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), condition.Parameter, StringComparison.Ordinal))
				{
					return false;
				}
			}
			return true;
		}

		private sealed class ReplacementCriterium : IReplacementCriterium
		{
			public ReplacementCriterium(string internalCriteriaGroupName, string internalCriteriumName)
			{
				InternalCriteriaGroupName = internalCriteriaGroupName;
				InternalCriteriumName = internalCriteriumName;
			}

			public ReplacementTypes ReplacementType
			{
				get { return ReplacementTypes.Specialization; }
			}

			public string InternalCriteriaGroupName { get; private set; }

			public string InternalCriteriumName { get; private set; }
		}
	}
}
