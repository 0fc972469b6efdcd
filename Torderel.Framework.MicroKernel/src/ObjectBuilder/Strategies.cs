/*
 * Defines the policy objects that describe how an object is built, and the strategies that read
 * and apply them during build-up and teardown. Reflection strategies inspect the constructors,
 * properties and methods of a type and store ConstructorPolicy, PropertySetterPolicy and
 * MethodPolicy entries in the context's policy list under the type and id being built.
 * CreationStrategy, PropertySetterStrategy and MethodExecutionStrategy read those entries back and
 * apply them to the object. The reflection strategies must therefore run before the ones that
 * apply their results. Each strategy hands the object on through base.BuildUp, except when
 * SingletonStrategy returns a kept object.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ObjectBuilder
{
	#region Policies

	/// <summary>
	/// Says whether a built object is kept (registered in the locator and lifetime container).
	/// </summary>
	public class SingletonPolicy : ISingletonPolicy
	{
		private readonly bool isSingleton;

		public SingletonPolicy(bool isSingleton)
		{
			this.isSingleton = isSingleton;
		}

		public bool IsSingleton
		{
			get { return isSingleton; }
		}
	}

	/// <summary>
	/// The creation policy used when no constructor was chosen by reflection: the only public
	/// constructor, or else the parameterless one; its parameters are resolved from the locator or
	/// built new.
	/// </summary>
	public class DefaultCreationPolicy : ICreationPolicy
	{
		/// <summary>
		/// Takes the only public constructor when there is exactly one. Otherwise it looks for a
		/// parameterless constructor of any visibility, and gives null when there is none, which
		/// CreationStrategy turns into a BuilderException.
		/// </summary>
		public ConstructorInfo SelectConstructor(IBuilderContext context, Type type, string id)
		{
			Guard.ArgumentNotNull(type, "type");
			ConstructorInfo[] constructors = type.GetConstructors();
			if (constructors.Length == 1)
				return constructors[0];
			return type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
		}

		/// <summary>
		/// Each parameter is looked up by its type alone, with null for both of the other
		/// arguments. The values keep the constructor's parameter order, and a parameterless
		/// constructor gives an empty array.
		/// </summary>
		public object[] GetParameters(IBuilderContext context, Type type, string id, ConstructorInfo constructor)
		{
			Guard.ArgumentNotNull(constructor, "constructor");
			ParameterInfo[] parameters = constructor.GetParameters();
			var values = new object[parameters.Length];
			for (int idx = 0; idx < parameters.Length; idx++)
				values[idx] = new DependencyParameter(parameters[idx].ParameterType, null, null, NotPresentBehavior.CreateNew, SearchMode.Up).GetValue(context);
			return values;
		}
	}

	/// <summary>
	/// The creation policy set by the constructor reflection: a chosen constructor and its parameters.
	/// </summary>
	public class ConstructorPolicy : ICreationPolicy
	{
		private readonly ConstructorInfo constructor;
		/// <summary>
		/// Values are passed to Invoke in list order, so AddParameter must be called in the order
		/// of the constructor's parameters.
		/// </summary>
		private readonly List<IParameter> parameters = new List<IParameter>();

		public ConstructorPolicy([NotNull] ConstructorInfo constructor, [NotNull, ItemNotNull] params IParameter[] parameters)
		{
			Guard.ArgumentNotNull(constructor, "constructor");
			this.constructor = constructor;
			// A null array passed explicitly leaves the list empty.
			if (parameters != null)
				this.parameters.AddRange(parameters);
		}

		public void AddParameter([NotNull] IParameter parameter)
		{
			parameters.Add(parameter);
		}

		public ConstructorInfo SelectConstructor(IBuilderContext context, Type type, string id)
		{
			return constructor;
		}

		public object[] GetParameters(IBuilderContext context, Type type, string id, ConstructorInfo constructorInfo)
		{
			// Only context is used. Every parameter is evaluated again on each build, so nothing
			// is cached between builds.
			return parameters.Select(p => p.GetValue(context)).ToArray();
		}
	}

	/// <summary>
	/// The properties to set on a built object.
	/// </summary>
	public class PropertySetterPolicy : IPropertySetterPolicy
	{
		/// <summary>
		/// Keyed by property name, so there is one setter per name. PropertyReflectionStrategy
		/// skips names already present, which lets a setter given in advance win over an attribute.
		/// </summary>
		private readonly Dictionary<string, IPropertySetterInfo> properties = new Dictionary<string, IPropertySetterInfo>();

		public Dictionary<string, IPropertySetterInfo> Properties
		{
			get { return properties; }
		}
	}

	/// <summary>
	/// A property to set and the parameter that yields its value.
	/// </summary>
	public class PropertySetterInfo : IPropertySetterInfo
	{
		private readonly string name;
		/// <summary>
		/// Null when the setter was created by name only.
		/// </summary>
		private readonly PropertyInfo property;
		private readonly IParameter value;

		/// <summary>
		/// With no PropertyInfo, the property is looked up by name on each SelectProperty call,
		/// against whatever type is passed in.
		/// </summary>
		public PropertySetterInfo([NotNull] string name, [NotNull] IParameter value)
		{
			Guard.ArgumentNotNull(name, "name");
			Guard.ArgumentNotNull(value, "value");
			this.name = name;
			this.value = value;
		}

		public PropertySetterInfo([NotNull] PropertyInfo property, [NotNull] IParameter value)
		{
			Guard.ArgumentNotNull(property, "property");
			Guard.ArgumentNotNull(value, "value");
			this.property = property;
			this.name = property.Name;
			this.value = value;
		}

		public object GetValue(IBuilderContext context, Type type, string id, PropertyInfo propInfo)
		{
			return value.GetValue(context);
		}

		public PropertyInfo SelectProperty(IBuilderContext context, Type type, string id)
		{
			if (property != null)
				return property;
			// Non-public instance properties are found as well. An unknown name gives null, and
			// PropertySetterStrategy then skips the setter. GetProperty throws
			// AmbiguousMatchException when several properties share the name.
			return type.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}
	}

	/// <summary>
	/// The methods to call on a built object.
	/// </summary>
	public class MethodPolicy : IMethodPolicy
	{
		/// <summary>
		/// Keyed by method name, so overloads share one entry and only the first one found is kept.
		/// </summary>
		private readonly Dictionary<string, IMethodCallInfo> methods = new Dictionary<string, IMethodCallInfo>();

		public Dictionary<string, IMethodCallInfo> Methods
		{
			get { return methods; }
		}
	}

	/// <summary>
	/// A method to call and the parameters that yield its arguments.
	/// </summary>
	public class MethodCallInfo : IMethodCallInfo
	{
		private readonly MethodInfo method;
		private readonly List<IParameter> parameters;

		public MethodCallInfo([NotNull] MethodInfo method, [NotNull, ItemNotNull] params IParameter[] parameters)
		{
			Guard.ArgumentNotNull(method, "method");
			this.method = method;
			// Copies the array, so later changes to the caller's array do not affect the call.
			this.parameters = new List<IParameter>(parameters ?? new IParameter[0]);
		}

		public object[] GetParameters(IBuilderContext context, Type type, string id, MethodInfo methodInfo)
		{
			return parameters.Select(p => p.GetValue(context)).ToArray();
		}

		public MethodInfo SelectMethod(IBuilderContext context, Type type, string id)
		{
			return method;
		}
	}

	/// <summary>
	/// The notifications, per work item, about objects built and torn down in that work item.
	/// </summary>
	public class ObjectBuiltNotificationPolicy : IBuilderPolicy
	{
		public delegate void ItemNotification(object item);

		/// <summary>
		/// One delegate per work item, because the key is unique. Several handlers for the same
		/// work item must be combined into one multicast delegate.
		/// </summary>
		private readonly Dictionary<WorkItem, ItemNotification> addedDelegates = new Dictionary<WorkItem, ItemNotification>();
		private readonly Dictionary<WorkItem, ItemNotification> removedDelegates = new Dictionary<WorkItem, ItemNotification>();

		public Dictionary<WorkItem, ItemNotification> AddedDelegates
		{
			get { return addedDelegates; }
		}

		public Dictionary<WorkItem, ItemNotification> RemovedDelegates
		{
			get { return removedDelegates; }
		}
	}

	#endregion

	#region Strategies

	/// <summary>
	/// Returns the object already kept in the locator under the type and id instead of building a
	/// new one.
	/// </summary>
	public class SingletonStrategy : BuilderStrategy
	{
		/// <summary>
		/// Looks only in the local locator, under the exact type and id. A kept object is returned
		/// when no object was passed in, or when the passed one is that same instance. Returning
		/// here skips every later strategy, so the kept object is not created, set up or announced
		/// again. A different existing object under the same key goes through the full chain.
		/// </summary>
		public override object BuildUp(IBuilderContext context, Type typeToBuild, object existing, string idToBuild)
		{
			Guard.ArgumentNotNull(context, "context");
			var key = new DependencyResolutionLocatorKey(typeToBuild, idToBuild);
			if (context.Locator != null && context.Locator.Contains(key, SearchMode.Local))
			{
				object kept = context.Locator.Get(key, SearchMode.Local);
				if (existing == null || ReferenceEquals(existing, kept))
				{
					TraceBuildUp(context, typeToBuild, idToBuild, "singleton found");
					return kept;
				}
			}
			return base.BuildUp(context, typeToBuild, existing, idToBuild);
		}
	}

	/// <summary>
	/// Base of the strategies that read the injection attributes of a type's members.
	/// </summary>
	public abstract class ReflectionStrategy : BuilderStrategy
	{
		[NotNull]
		protected static ITypeReflectionPolicy GetTypePolicy([NotNull] IBuilderContext context, [NotNull] Type typeToBuild)
		{
			// Uses a reflection policy set for the type (or the interface default) when there is
			// one. Otherwise it builds a new TypeReflectionPolicy for this call and does not store
			// it.
			return context.Policies.Get<ITypeReflectionPolicy>(typeToBuild, null) ?? new TypeReflectionPolicy(typeToBuild);
		}

		[NotNull]
		protected static IParameter CreateParameter([NotNull] ParameterInfo parameter)
		{
			// The first ParameterAttribute on the parameter, inherited ones included, decides how
			// its value is obtained; any further ones are ignored.
			var attribute = parameter.GetCustomAttributes(typeof(ParameterAttribute), true).Cast<ParameterAttribute>().FirstOrDefault();
			// A parameter without an attribute is a dependency that is created when missing.
			return (attribute ?? new DependencyAttribute()).CreateParameter(parameter.ParameterType);
		}

		[NotNull, ItemNotNull]
		protected static IParameter[] CreateParameters([NotNull] MethodBase method)
		{
			// Parameters keep declaration order, which matches the argument order Invoke expects.
			return method.GetParameters().Select(CreateParameter).ToArray();
		}
	}

	/// <summary>
	/// Chooses the constructor: the one marked [InjectionConstructor], or the only public one; its
	/// parameters are filled from their parameter attributes.
	/// </summary>
	public class ConstructorReflectionStrategy : ReflectionStrategy
	{
		public override object BuildUp(IBuilderContext context, Type typeToBuild, object existing, string idToBuild)
		{
			Guard.ArgumentNotNull(context, "context");
			Guard.ArgumentNotNull(typeToBuild, "typeToBuild");

			// A creation policy set for exactly this type and id is not replaced.
			if (existing == null && context.Policies.GetNoDefault<ICreationPolicy>(typeToBuild, idToBuild) == null)
			{
				// Reflection is skipped for an existing object, which needs no constructor. When
				// no constructor qualifies, nothing is stored and CreationStrategy falls back to
				// the default creation policy, if one is set.
				ConstructorInfo constructor = SelectConstructor(typeToBuild);
				// On later builds of the same type and id, GetNoDefault finds this entry, so the
				// constructor is reflected only once per key.
				if (constructor != null)
					context.Policies.Set<ICreationPolicy>(new ConstructorPolicy(constructor, CreateParameters(constructor)), typeToBuild, idToBuild);
			}
			return base.BuildUp(context, typeToBuild, existing, idToBuild);
		}

		[CanBeNull]
		private static ConstructorInfo SelectConstructor(Type typeToBuild)
		{
			ConstructorInfo injectionConstructor = null;
			// All instance constructors, non-public ones included, are scanned for
			// [InjectionConstructor]; two marked ones throw even if one is not public. Without a
			// marked one, exactly one public constructor is used, and none or several give null.
			foreach (ConstructorInfo constructor in typeToBuild.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!constructor.IsDefined(typeof(InjectionConstructorAttribute), true))
					continue;
				if (injectionConstructor != null)
					throw new BuilderException(string.Format(CultureInfo.CurrentCulture, "The type {0} has more than one injection constructor.", typeToBuild));
				injectionConstructor = constructor;
			}
			if (injectionConstructor != null)
				return injectionConstructor;

			ConstructorInfo[] publicConstructors = typeToBuild.GetConstructors();
			return publicConstructors.Length == 1 ? publicConstructors[0] : null;
		}
	}

	/// <summary>
	/// Finds the properties marked with a parameter attribute ([Dependency], [ServiceDependency],
	/// ...) and puts them into the property setter policy of the build.
	/// </summary>
	public class PropertyReflectionStrategy : ReflectionStrategy
	{
		public override object BuildUp(IBuilderContext context, Type typeToBuild, object existing, string idToBuild)
		{
			Guard.ArgumentNotNull(context, "context");
			// Reflects on the runtime type of a given object, which may be a subclass of
			// typeToBuild, but stores the result under typeToBuild and idToBuild.
			Type reflectedType = existing != null ? existing.GetType() : typeToBuild;
			ITypeReflectionPolicy typePolicy = GetTypePolicy(context, reflectedType);

			var policy = new PropertySetterPolicy();
			// Setters already given for this key, or as the default, are copied first and win over
			// attributes with the same property name. Copying leaves the given policy unchanged.
			IPropertySetterPolicy given = context.Policies.Get<IPropertySetterPolicy>(typeToBuild, idToBuild);
			if (given != null)
			{
				foreach (KeyValuePair<string, IPropertySetterInfo> entry in given.Properties)
					policy.Properties[entry.Key] = entry.Value;
			}

			foreach (PropertyInfo property in typePolicy.Properties)
			{
				// Indexers are skipped because they cannot be set without index arguments.
				if (policy.Properties.ContainsKey(property.Name) || property.GetIndexParameters().Length > 0)
					continue;

				ParameterAttribute attribute = typePolicy.GetMemberAttributes(property, true).OfType<ParameterAttribute>().FirstOrDefault();
				if (attribute == null)
					continue;

				// A marked property without a setter fails the build instead of being skipped.
				if (!property.CanWrite)
					throw new BuilderException(string.Format(CultureInfo.CurrentCulture, "The injected property {0} of {1} has no setter.", property.Name, reflectedType));

				policy.Properties[property.Name] = new PropertySetterInfo(property, attribute.CreateParameter(property.PropertyType));
			}

			// Always stored, even when empty, replacing any exact entry for this key. Because the
			// given setters were copied in, a second build of the same key keeps them and finds
			// the attribute properties already present.
			context.Policies.Set<IPropertySetterPolicy>(policy, typeToBuild, idToBuild);
			return base.BuildUp(context, typeToBuild, existing, idToBuild);
		}
	}

	/// <summary>
	/// Finds the methods marked [InjectionMethod] and puts them into the method policy of the build.
	/// </summary>
	public class MethodReflectionStrategy : ReflectionStrategy
	{
		public override object BuildUp(IBuilderContext context, Type typeToBuild, object existing, string idToBuild)
		{
			Guard.ArgumentNotNull(context, "context");
			Type reflectedType = existing != null ? existing.GetType() : typeToBuild;
			ITypeReflectionPolicy typePolicy = GetTypePolicy(context, reflectedType);

			var policy = new MethodPolicy();
			IMethodPolicy given = context.Policies.Get<IMethodPolicy>(typeToBuild, idToBuild);
			if (given != null)
			{
				foreach (KeyValuePair<string, IMethodCallInfo> entry in given.Methods)
					policy.Methods[entry.Key] = entry.Value;
			}

			foreach (MethodInfo method in typePolicy.Methods)
			{
				// Compared by name only, so a method named in the given policy, or an overload
				// seen earlier, is not added again.
				if (!policy.Methods.ContainsKey(method.Name) && typePolicy.GetMemberAttributes(method, true).OfType<InjectionMethodAttribute>().Any())
					policy.Methods[method.Name] = new MethodCallInfo(method, CreateParameters(method));
			}

			// Unlike the property policy, an empty method policy is not stored, so an earlier
			// exact entry or the default stays in place.
			if (policy.Methods.Count > 0)
				context.Policies.Set<IMethodPolicy>(policy, typeToBuild, idToBuild);
			return base.BuildUp(context, typeToBuild, existing, idToBuild);
		}
	}

	/// <summary>
	/// Creates the object through its creation policy and keeps it when it is a singleton.
	/// </summary>
	public class CreationStrategy : BuilderStrategy
	{
		public override object BuildUp(IBuilderContext context, Type typeToBuild, object existing, string idToBuild)
		{
			Guard.ArgumentNotNull(context, "context");
			Guard.ArgumentNotNull(typeToBuild, "typeToBuild");

			// A given object is not constructed again, but it is still registered and passed on.
			if (existing == null)
			{
				// Checked before the policy lookup, so an interface or abstract type fails here
				// even when a creation policy is set for it.
				if (typeToBuild.IsInterface || typeToBuild.IsAbstract)
					throw new BuilderException(string.Format(CultureInfo.CurrentCulture, "Cannot create an instance of the interface or abstract type {0} (id {1}).", typeToBuild, idToBuild));

				// Falls back to the default creation policy when reflection stored none for this
				// key.
				ICreationPolicy policy = context.Policies.Get<ICreationPolicy>(typeToBuild, idToBuild);
				if (policy == null)
					throw new BuilderException(string.Format(CultureInfo.CurrentCulture, "No creation policy for {0}.", typeToBuild));

				ConstructorInfo constructor = policy.SelectConstructor(context, typeToBuild, idToBuild);
				if (constructor == null)
					throw new BuilderException(string.Format(CultureInfo.CurrentCulture, "No constructor to build {0}: mark one with [InjectionConstructor].", typeToBuild));

				// Parameters are resolved before the trace and the call, so a dependency that
				// fails stops the build before the constructor runs.
				object[] parameters = policy.GetParameters(context, typeToBuild, idToBuild, constructor);
				TraceBuildUp(context, typeToBuild, idToBuild, "calling constructor ({0})", ParametersToTypeList(parameters));
				try
				{
					// A TargetInvocationException from the constructor is replaced by its inner
					// exception, rethrown with its original stack trace, so callers see the
					// constructor's own exception.
					existing = constructor.Invoke(parameters);
				}
				catch (TargetInvocationException ex) when (ex.InnerException != null)
				{
					System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
					throw;
				}
			}

			// Runs for new and given objects alike, after construction and before the later
			// strategies.
			ZeroReflectionHelper.RegisterObject(context, typeToBuild, existing, idToBuild);
			return base.BuildUp(context, typeToBuild, existing, idToBuild);
		}
	}

	/// <summary>
	/// Sets the properties of the property setter policy.
	/// </summary>
	public class PropertySetterStrategy : BuilderStrategy
	{
		public override object BuildUp(IBuilderContext context, Type typeToBuild, object existing, string idToBuild)
		{
			Guard.ArgumentNotNull(context, "context");
			if (existing != null)
			{
				IPropertySetterPolicy policy = context.Policies.Get<IPropertySetterPolicy>(typeToBuild, idToBuild);
				if (policy != null)
				{
					// Iterates over a copy, so the dictionary may change while values are resolved
					// (which can build other objects) without breaking the loop.
					foreach (IPropertySetterInfo setter in policy.Properties.Values.ToList())
					{
						// The property is looked up on the object's runtime type, so a subclass
						// property can be found. A setter whose property is not found is skipped.
						PropertyInfo property = setter.SelectProperty(context, existing.GetType(), idToBuild);
						if (property == null)
							continue;
						object value = setter.GetValue(context, typeToBuild, idToBuild, property);
						try
						{
							property.SetValue(existing, value, null);
						}
						catch (TargetInvocationException ex) when (ex.InnerException != null)
						{
							// Unwraps a setter's exception the same way as for constructors.
							System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
							throw;
						}
					}
				}
			}
			return base.BuildUp(context, typeToBuild, existing, idToBuild);
		}
	}

	/// <summary>
	/// Calls the methods of the method policy.
	/// </summary>
	public class MethodExecutionStrategy : BuilderStrategy
	{
		public override object BuildUp(IBuilderContext context, Type typeToBuild, object existing, string idToBuild)
		{
			Guard.ArgumentNotNull(context, "context");
			if (existing != null)
			{
				IMethodPolicy policy = context.Policies.Get<IMethodPolicy>(typeToBuild, idToBuild);
				if (policy != null)
				{
					// Iterates over a copy for the same reason as the property setters; calls
					// follow the dictionary's enumeration order, not declaration order.
					foreach (IMethodCallInfo call in policy.Methods.Values.ToList())
					{
						MethodInfo method = call.SelectMethod(context, typeToBuild, idToBuild);
						// A null method from SelectMethod skips this call only.
						if (method == null)
							continue;
						object[] parameters = call.GetParameters(context, typeToBuild, idToBuild, method);
						try
						{
							method.Invoke(existing, parameters);
						}
						catch (TargetInvocationException ex) when (ex.InnerException != null)
						{
							System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
							throw;
						}
					}
				}
			}
			return base.BuildUp(context, typeToBuild, existing, idToBuild);
		}
	}

	/// <summary>
	/// Tells <see cref="IBuilderAware"/> objects that they were built or are torn down.
	/// </summary>
	public class BuilderAwareStrategy : BuilderStrategy
	{
		/// <summary>
		/// Each notification fires before base is called, so strategies after this one see the
		/// object only after it has been told. Objects that are not IBuilderAware pass through
		/// unchanged.
		/// </summary>
		public override object BuildUp(IBuilderContext context, Type typeToBuild, object existing, string idToBuild)
		{
			(existing as IBuilderAware)?.OnBuiltUp(idToBuild);
			return base.BuildUp(context, typeToBuild, existing, idToBuild);
		}

		public override object TearDown(IBuilderContext context, object item)
		{
			(item as IBuilderAware)?.OnTearingDown();
			return base.TearDown(context, item);
		}
	}

	/// <summary>
	/// Tells the work item that owns the build about the built and torn down objects.
	/// </summary>
	public class ObjectBuiltNotificationStrategy : BuilderStrategy
	{
		public override object BuildUp(IBuilderContext context, Type typeToBuild, object existing, string idToBuild)
		{
			Guard.ArgumentNotNull(context, "context");
			// Runs only when a locator exists and an ObjectBuiltNotificationPolicy is found as the
			// default. The last argument is false here and true in TearDown.
			if (context.Locator != null && context.Policies.Get<ObjectBuiltNotificationPolicy>(null, null) != null)
				ZeroReflectionHelper.HandleObjectBuiltNotification(context, existing, false);
			return base.BuildUp(context, typeToBuild, existing, idToBuild);
		}

		public override object TearDown(IBuilderContext context, object item)
		{
			Guard.ArgumentNotNull(context, "context");
			if (context.Locator != null && context.Policies.Get<ObjectBuiltNotificationPolicy>(null, null) != null)
				ZeroReflectionHelper.HandleObjectBuiltNotification(context, item, true);
			return base.TearDown(context, item);
		}
	}

	/// <summary>
	/// Calls back the application once, when the root work item has been built.
	/// </summary>
	public class RootWorkItemInitializationStrategy : BuilderStrategy
	{
		public delegate void RootWorkItemInitializationCallback();

		/// <summary>
		/// Null when no callback was given, and then BuildUp never calls back.
		/// </summary>
		internal readonly RootWorkItemInitializationCallback callback;

		public RootWorkItemInitializationStrategy([CanBeNull] RootWorkItemInitializationCallback callback)
		{
			this.callback = callback;
		}

		public override object BuildUp(IBuilderContext context, Type typeToBuild, object existing, string idToBuild)
		{
			var workItem = existing as WorkItem;
			// Any WorkItem with no parent counts as the root. The callback fires on each build
			// that passes such an object, before the later strategies run.
			if (workItem != null && workItem.Parent == null && callback != null)
				callback();
			return base.BuildUp(context, typeToBuild, existing, idToBuild);
		}
	}

	#endregion
}
