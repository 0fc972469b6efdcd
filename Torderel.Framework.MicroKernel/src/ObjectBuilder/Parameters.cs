using System;
using System.Globalization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ObjectBuilder
{
	/// <summary>
	/// Base of the attributes that tell the builder how to fill a constructor parameter, method
	/// parameter or property.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
	public abstract class ParameterAttribute : Attribute
	{
		[NotNull]
		public abstract IParameter CreateParameter([NotNull] Type memberType);
	}

	/// <summary>
	/// Marks the constructor the builder calls.
	/// </summary>
	[AttributeUsage(AttributeTargets.Constructor, AllowMultiple = false, Inherited = false)]
	public sealed class InjectionConstructorAttribute : Attribute
	{
	}

	/// <summary>
	/// Marks a method the builder calls after the object is built.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
	public sealed class InjectionMethodAttribute : Attribute
	{
	}

	/// <summary>
	/// Fills the member from the locator: the object registered under the member's type (or
	/// <see cref="CreateType"/>) and <see cref="Name"/>; when there is none, see
	/// <see cref="NotPresentBehavior"/>.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
	public sealed class DependencyAttribute : ParameterAttribute
	{
		public DependencyAttribute()
		{
			NotPresentBehavior = NotPresentBehavior.CreateNew;
			SearchMode = SearchMode.Up;
		}

		[CanBeNull]
		public string Name { get; set; }

		[CanBeNull]
		public Type CreateType { get; set; }

		public NotPresentBehavior NotPresentBehavior { get; set; }

		public SearchMode SearchMode { get; set; }

		public override IParameter CreateParameter(Type memberType)
		{
			return new DependencyParameter(memberType, Name, CreateType, NotPresentBehavior, SearchMode);
		}
	}

	/// <summary>
	/// A parameter of a known type whose value is worked out by the subclass.
	/// </summary>
	public abstract class KnownTypeParameter : IParameter
	{
		[NotNull]
		protected Type type;

		protected KnownTypeParameter([NotNull] Type type)
		{
			Guard.ArgumentNotNull(type, "type");
			this.type = type;
		}

		public virtual Type GetParameterType(IBuilderContext context)
		{
			return type;
		}

		public abstract object GetValue(IBuilderContext context);
	}

	/// <summary>
	/// A parameter with a fixed value.
	/// </summary>
	public class ValueParameter : KnownTypeParameter
	{
		private readonly object value;

		public ValueParameter([NotNull] Type valueType, [CanBeNull] object value)
			: base(valueType)
		{
			this.value = value;
		}

		public override object GetValue(IBuilderContext context)
		{
			return value;
		}
	}

	/// <summary>
	/// A parameter resolved from the locator (see <see cref="DependencyAttribute"/>).
	/// </summary>
	public class DependencyParameter : KnownTypeParameter
	{
		private readonly string name;
		private readonly Type createType;
		private readonly NotPresentBehavior notPresentBehavior;
		private readonly SearchMode searchMode;

		public DependencyParameter([NotNull] Type parameterType, [CanBeNull] string name, [CanBeNull] Type createType, NotPresentBehavior notPresentBehavior, SearchMode searchMode)
			: base(parameterType)
		{
			this.name = name;
			this.createType = createType;
			this.notPresentBehavior = notPresentBehavior;
			this.searchMode = searchMode;
		}

		public override object GetValue(IBuilderContext context)
		{
			Guard.ArgumentNotNull(context, "context");
			var key = new DependencyResolutionLocatorKey(type, name);
			IReadWriteLocator locator = context.Locator;
			if (locator != null && locator.Contains(key, searchMode))
				return locator.Get(key, searchMode);

			switch (notPresentBehavior)
			{
				case NotPresentBehavior.CreateNew:
					return context.HeadOfChain.BuildUp(context, createType ?? type, null, name);
				case NotPresentBehavior.ReturnNull:
					return null;
				default:
					throw new DependencyMissingException(string.Format(CultureInfo.CurrentCulture, "The dependency {0} (name {1}) is missing.", type, name ?? "null"));
			}
		}
	}

	/// <summary>
	/// Thrown when a dependency that must be present is missing.
	/// </summary>
	[Serializable]
	public class DependencyMissingException : Exception
	{
		public DependencyMissingException()
		{
		}

		public DependencyMissingException([NotNull] string message)
			: base(message)
		{
		}

		public DependencyMissingException([NotNull] string message, [NotNull] Exception innerException)
			: base(message, innerException)
		{
		}

		protected DependencyMissingException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
