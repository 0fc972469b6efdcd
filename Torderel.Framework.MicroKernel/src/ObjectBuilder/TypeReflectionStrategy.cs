using Torderel.Framework.Diagnostics;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace Torderel.Framework.ObjectBuilder
{
	public sealed class TypeReflectionStrategy : BuilderStrategy
	{
		/// <summary>
		/// Zero means no policy cache. Negative or unparsable config values leave it at zero.
		/// </summary>
		private readonly int cacheSize;
		private readonly List<ITypeReflectionPolicy> policyCache;

		/// <summary>
		/// Both optimizers default to on and are only switched off by a parsable "false" in app
		/// settings.
		/// </summary>
		private readonly bool useZeroReflectionOptimizer = true;
		private readonly bool useTypeReflectionOptimizer = true;

		public TypeReflectionStrategy()
		{
			// Parse cache size from config
			var cacheSizeConfigSetting = ConfigurationManager.AppSettings["Torderel.Framework.ObjectBuilder.TypeReflectionStrategy.CacheSize"];

			if (!string.IsNullOrEmpty(cacheSizeConfigSetting))
			{
				int configCacheSize;
				if (int.TryParse(cacheSizeConfigSetting, out configCacheSize))
				{
					if (configCacheSize >= 0)
						cacheSize = configCacheSize;
				}
			}

			if (cacheSize > 0)
				policyCache = new List<ITypeReflectionPolicy>(capacity: cacheSize);

			// Parse useZeroReflectionOptimizer from config
			cacheSizeConfigSetting = ConfigurationManager.AppSettings["Torderel.Framework.ObjectBuilder.TypeReflectionStrategy.UseZeroReflectionOptimizer"];

			if (!string.IsNullOrEmpty(cacheSizeConfigSetting))
			{
				bool result;
				if (bool.TryParse(cacheSizeConfigSetting, out result))
				{
					useZeroReflectionOptimizer = result;
				}
			}
		    // Parse useTypeReflectionOptimizer from config
		    cacheSizeConfigSetting = ConfigurationManager.AppSettings["Torderel.Framework.ObjectBuilder.TypeReflectionStrategy.UseTypeReflectionOptimizer"];

		    if (!string.IsNullOrEmpty(cacheSizeConfigSetting))
		    {
		        bool result;
		        if (bool.TryParse(cacheSizeConfigSetting, out result))
		        {
		            useTypeReflectionOptimizer = result;
		        }
		    }
		}

		/// <summary>
		/// BuildUp an item.
		/// </summary>
		/// <param name="context"><see cref="IBuilderContext"/> that represents the current state of the object construction process.</param>
		/// <param name="typeToBuild"><see cref="Type"/> of object to create.</param>
		/// <param name="existing">Any existing object to build up.</param>
		/// <param name="idToBuild">Unique ID of the object being built up.</param>
		/// <returns>Newly created object.</returns>
		[SuppressMessage("Microsoft.Design","CA1062:Validate arguments of public methods", MessageId = "1")]
		public override object BuildUp(IBuilderContext context, Type typeToBuild, object existing, string idToBuild)
		{
            Guard.ArgumentNotNull(typeToBuild, "typeToBuild");
			Guard.ArgumentNotNull(context, "context");

			if (useZeroReflectionOptimizer)
			{
				// Inspect instance for TypeOptimizerAttribute
				if (Attribute.IsDefined(typeToBuild, typeof(TypeOptimizerAttribute), false))
				{
					// Try to get the assembly level Zero Reflection type on assembly level optimization
					Type zero = typeToBuild.Assembly.GetType("Torderel.Framework.ObjectBuilder.ZeroReflectionOptimizer");

					if (zero != null)
					{
						// Zero reflection class exists on same assembly as policy is in
						MethodInfo retrieve = zero.GetMethod(name: "GetZeroReflectionProvider");
						// The generated provider returns null for types it does not list, so the
						// normal chain runs for them.
						var optimizer = retrieve.Invoke(null, new object[] { typeToBuild }) as IZeroReflectionProvider;

						if (optimizer != null)
						{
							// Class optimizer routine exists for policy
							return optimizer.BuildUp(context, typeToBuild, existing, idToBuild);
						}
					}
				}
			}

			// Ensure type reflection policy exists
			var policy = context.Policies.Get<ITypeReflectionPolicy>(typeToBuild, null);

			if (policy == null)
			{
				// No existing policy

				
				context.Policies.Set(GetReflectionPolicy(typeToBuild), typeToBuild, null);
				
			}

			// Run rest of chain
			return base.BuildUp(context, typeToBuild, existing, idToBuild);
		}

		/// <summary>
		/// TearDown an item.
		/// </summary>
		/// <param name="context"><see cref="IBuilderContext"/> that represents the current state of the object construction process.</param>
		/// <param name="item">Existing object to tear down.</param>
		/// <returns>The torn down object.</returns>
		public override object TearDown(IBuilderContext context, object item)
		{
			if (item != null)
			{
				Type typeToTearDown = item.GetType();

				if (useZeroReflectionOptimizer)
				{
					// Inspect instance for TypeOptimizerAttribute
					if (Attribute.IsDefined(typeToTearDown, typeof(TypeOptimizerAttribute), false))
					{
						// Try to get the assembly level Zero Reflection type on assembly level optimization
						Type zero = typeToTearDown.Assembly.GetType("Torderel.Framework.ObjectBuilder.ZeroReflectionOptimizer");

						if (zero != null)
						{
							// Zero reflection class exists on same assembly as policy is in
							MethodInfo retrieve = zero.GetMethod(name: "GetZeroReflectionProvider");
							var optimizer = retrieve.Invoke(null, new object[] { typeToTearDown }) as IZeroReflectionProvider;

							if (optimizer != null)
							{
                                try
                                {
                                    // Respond to build down for item until fall through needed
	                                optimizer.TearDown(context, item, typeToTearDown);
                                }
                                catch (NullReferenceException)
                                {
                                    // type does not support tear down of local event handlers
                                }

								// return the torn down item
								return item;
							}
						}
					}
				}

				// Context is only checked on this path; the optimizer path passes it on unchecked.
				Guard.ArgumentNotNull(context, "context");
				var policy = context.Policies.Get<ITypeReflectionPolicy>(typeToTearDown, null);

				if (policy == null)
				{
					// No existing policy
					context.Policies.Set(GetReflectionPolicy(typeToTearDown), typeToTearDown, null);
				}
			}

			return base.TearDown(context, item);
		}

		public ITypeReflectionPolicy GetReflectionPolicy(Type reflectedType)
		{
			if (cacheSize == 0)
			{
				return GetOrCreateTypeReflectionPolicy(reflectedType);
			}

			// Begin critical section
			lock (policyCache) // lock 'cause of thread safety
			{
				// Linear search over a list kept in most-recently-used order, with the newest
				// entry at the end.
				for (int i = 0; i < policyCache.Count; i++)
				{
					var current = policyCache[i];
					if (current.ReflectedType == reflectedType)
					{
						// Hit on cache

						if (i != policyCache.Count - 1)
						{
							// "MRU" is more most-recently-seen kind of thing. This is a list where once found, any item that was before it is repositioned to the end of the list to remove any chance of it dropping off
							policyCache.RemoveAt(i);
							policyCache.Add(current);
						}

						Tracer.Verbose(Namespace.TraceCategory, "TypeReflectionStrategy Cache Hit for {0}", reflectedType);

						// Return item
						return current;
					}
				}

				var newPolicy = GetOrCreateTypeReflectionPolicy(reflectedType);
				// Ensure queue length is at least one less than requested length
				if (policyCache.Count >= cacheSize)
				{
					policyCache.RemoveAt(index: 0);
				}
				policyCache.Add(newPolicy);

				Tracer.Verbose(Namespace.TraceCategory, "TypeReflectionStrategy Cache Miss for {0}", reflectedType);

				return newPolicy;
			}
			// End critical section
		}

        private ITypeReflectionPolicy GetOrCreateTypeReflectionPolicy(Type reflectedType)
        {
            ITypeReflectionPolicy result = null;

            if (useTypeReflectionOptimizer)
            {
                // Inspect type for TypeOptimizerAttribute
                if (Attribute.IsDefined(reflectedType, typeof(TypeOptimizerAttribute), false))
                {
                    // Try to get the assembly level Zero Reflection type on assembly level optimization
                    Type zero = reflectedType.Assembly.GetType("Torderel.Framework.ObjectBuilder.TypeReflectionOptimizer");

                    if (zero != null)
                    {
                        // Zero reflection class exists in same assembly as type was built
                        MethodInfo retrieve = zero.GetMethod("GetTypeReflectionPolicy");
                        result = retrieve.Invoke(null, new object[] { reflectedType }) as ITypeReflectionPolicy;
                    }
                }
            }
            // Falls back to runtime reflection when the optimizer is off, the attribute is absent,
            // no generated class exists, or it returns null for the type.
            return result ?? new TypeReflectionPolicy(reflectedType);
        }
	}
}
