/*
 * Build strategy for types that carry ConfigurationDependencyAttribute. It removes from the
 * property setter policy every property whose value resolves to DBNull.Value, so later strategies
 * no longer see those properties, and then continues the chain.
 */
namespace Torderel.Framework.ConfigurationModel
{
	using System.Collections.Generic;
	using Torderel.Framework.Diagnostics;
	using Torderel.Framework.ObjectBuilder;

	public class ConfigurationDependencyFilterStrategy : BuilderStrategy
	{
		public override object BuildUp(IBuilderContext context, System.Type typeToBuild, object existing, string idToBuild)
		{
			Guard.ArgumentNotNull(context, "context");

			ITypeReflectionPolicy trp = context.Policies.Get<ITypeReflectionPolicy>(typeToBuild, null);

			// Types without the attribute go straight to the next strategy untouched.
			if (trp.HasAttribute(typeof(ConfigurationDependencyAttribute)))
			{
				IPropertySetterPolicy psp = context.Policies.Get<IPropertySetterPolicy>(typeToBuild, idToBuild);

				if (psp != null)
				{
					List<string> propNames = null;

					foreach (KeyValuePair<string, IPropertySetterInfo> kvPair in psp.Properties)
					{
						// Names are collected first and removed after the loop, because removing
						// entries from Properties while enumerating it would invalidate the
						// enumerator.
						if (kvPair.Value.GetValue(context, typeToBuild, idToBuild, null) == System.DBNull.Value)
						{
							if (propNames == null)
							{
								propNames = new List<string>();
							}

							propNames.Add(kvPair.Key);
						}
					}

					if (propNames != null)
					{
						foreach (string propName in propNames)
						{
							psp.Properties.Remove(propName);
						}
					}
				}
			}

			// Runs after the filtering, whether or not anything was removed.
			return base.BuildUp(context, typeToBuild, existing, idToBuild);
		}
	}
}
