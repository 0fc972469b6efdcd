using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.ObjectBuilder
{
	/// <summary>
	/// Lazily reflects the type once and caches which attributes whose type's full name starts with
	/// "Torderel" (any case) the type and its public instance members carry. Each cache is built
	/// under a lock on this instance and then reused.
	/// </summary>
	public class TypeReflectionPolicy : ITypeReflectionPolicy
	{
		public TypeReflectionPolicy(Type reflectedType)
		{
			this.reflectedType = reflectedType;
		}

		public Type ReflectedType { get { return reflectedType; } }

		public IEnumerable<PropertyInfo> Properties
		{
			get
			{
				lock (this)
				{
					// Only members carrying at least one such attribute end up in this list;
					// members without one are never returned.
					if (properties == null)
					{
						ReflectProperties();
					}
					return properties;
				}
			}
		}

		public IEnumerable<EventInfo> Events
		{
			get
			{
				lock (this)
				{
					if (events == null)
					{
						ReflectEvents();
					}
					return events;
				}
			}
		}

		public IEnumerable<MethodInfo> Methods
		{
			get
			{
				lock (this)
				{
					if (methods == null)
					{
						ReflectMethods();
					}
					return methods;
				}
			}
		}

		public object[] GetTypeAttributes(bool inherit)
		{
			lock (this)
			{
				// The inherited and non-inherited views are cached separately, because
				// GetCustomAttributes(true) and GetCustomAttributes(false) can return different
				// sets.
				if (inherit)
				{
					if (typeAttributesInherited == null)
					{
						ReflectType();
					}

					return typeAttributesInherited;

				}

				if (typeAttributes == null)
				{
					// The non-inherited view does not record anything in the referenced* sets, so
					// HasAttribute still reflects the type itself the first time it is called.
					var allAttributes = reflectedType.GetCustomAttributes(false);
					typeAttributes = FilterTorderelAttibutes(allAttributes).ToArray();
				}

				return typeAttributes;
			}
		}

		private static IEnumerable<object> FilterTorderelAttibutes(IEnumerable<object> attributes)
		{
			return attributes.Where(a => a.GetType().FullName.StartsWith("Torderel",StringComparison.OrdinalIgnoreCase));
		}

		public object[] GetMemberAttributes(MemberInfo member, bool inherit)
		{
			lock (this)
			{
				if (inherit)
				{
					// The else-if means a call for a method reflects methods only while the
					// property set is still unbuilt; the event check stands alone.
					if ((referencedPropertyAttributes == null) && (member is PropertyInfo))
					{
						ReflectProperties();
					}
					else if ((referencedMethodAttributes == null) && (member is MethodInfo))
					{
						ReflectMethods();
					}
					if ((referencedEventAttributes == null) && (member is EventInfo))
					{
						ReflectEvents();
					}

					// Throws KeyNotFoundException for a member that is not public and instance or
					// carries no matching inherited attribute.
					return memberAttributesInherited[member];
				}

				// Keys come from the Properties, Events and Methods lists, so a member outside
				// them throws KeyNotFoundException on lookup below.
				if (memberAttributes == null)
				{
					memberAttributes = new Dictionary<MemberInfo, object[]>();

					foreach (var propertyInfo in Properties)
					{
						var allAttributes = propertyInfo.GetCustomAttributes(false);
						memberAttributes.Add(propertyInfo, FilterTorderelAttibutes(allAttributes).ToArray());
					}
					foreach (var propertyInfo in Events)
					{
						var allAttributes = propertyInfo.GetCustomAttributes(false);
						memberAttributes.Add(propertyInfo, FilterTorderelAttibutes(allAttributes).ToArray());
					}
					foreach (var propertyInfo in Methods)
					{
						var allAttributes = propertyInfo.GetCustomAttributes(false);
						memberAttributes.Add(propertyInfo, FilterTorderelAttibutes(allAttributes).ToArray());
					}
				}

				return memberAttributes[member];
			}
		}

		public bool HasAttribute(Type attributeType)
		{
			lock (this)
			{
				using (var scope = new SimpleTraceScope(RttObjectBuilderComponent.Reflect, ObjectId.None,
					reflectedType.FullName))
				{
					// The trace scope is suppressed when every cache already existed, so only the
					// first, reflecting call is traced. The bits mark which kinds found
					// attributes, and the value is the total type count, e.g. 1 type + 2 property
					// types gives 3.
					bool hit = true;
					int typeCount = 0;
					int methodCount = 0;
					int propertyCount = 0;
					int eventCount = 0;

					if (referencedTypeAttributes == null)
					{
						ReflectType();
						if ((typeCount = referencedTypeAttributes.Count) > 0)
							scope.SetStateBitOn(0);
						hit = false;
					}
					if (referencedPropertyAttributes == null)
					{
						ReflectProperties();
						if ((propertyCount = referencedPropertyAttributes.Count) > 0)
							scope.SetStateBitOn(1);
						hit = false;
					}
					if (referencedMethodAttributes == null)
					{
						ReflectMethods();
						if ((methodCount = referencedMethodAttributes.Count) > 0)
							scope.SetStateBitOn(2);
						hit = false;
					}
					if (referencedEventAttributes == null)
					{
						ReflectEvents();
						if ((eventCount = referencedEventAttributes.Count) > 0)
							scope.SetStateBitOn(3);
						hit = false;
					}

					if (hit)
					{
						scope.Suppress();
					}
					else
					{
						scope.SetIntVal0(typeCount + methodCount + propertyCount + eventCount);
						scope.Done();
					}
				}

				// Uses IsAssignableFrom, so asking for a base attribute type also matches derived
				// attributes found anywhere on the type or its members.
				if (referencedTypeAttributes.Any(attributeType.IsAssignableFrom))
					return true;
				if (referencedPropertyAttributes.Any(attributeType.IsAssignableFrom))
					return true;
				if (referencedMethodAttributes.Any(attributeType.IsAssignableFrom))
					return true;
				return referencedEventAttributes.Any(attributeType.IsAssignableFrom);
			}
		}

		private void ReflectType()
		{
			referencedTypeAttributes = new HashSet<Type>();
			var allAttributes = reflectedType.GetCustomAttributes(true);
			typeAttributesInherited = FilterTorderelAttibutes(allAttributes).ToArray();

			// A null member means only the type set is filled and nothing goes into the member
			// dictionary.
			BufferAttributes(referencedTypeAttributes, null, typeAttributesInherited);
		}

		void ReflectProperties()
		{
			referencedPropertyAttributes = new HashSet<Type>();
			// All three member reflections share one dictionary, which is created by whichever one
			// runs first.
			if (memberAttributesInherited == null)
			{
				memberAttributesInherited = new Dictionary<MemberInfo, object[]>();
			}
			properties = new List<PropertyInfo>();
			foreach (PropertyInfo info in reflectedType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				object[] attributes = RetrieveTorderelAttributes(info);
				if (attributes.Length != 0)
				{
					properties.Add(info);
					BufferAttributes(referencedPropertyAttributes, info, attributes);
				}
			}
		}

		private static object[] RetrieveTorderelAttributes(MemberInfo mInfo)
		{
			var allAttributes = mInfo.GetCustomAttributes(true);
			return FilterTorderelAttibutes(allAttributes).ToArray();
		}

		void ReflectEvents()
		{
			referencedEventAttributes = new HashSet<Type>();
			if (memberAttributesInherited == null)
			{
				memberAttributesInherited = new Dictionary<MemberInfo, object[]>();
			}
			events = new List<EventInfo>();
			foreach (EventInfo info in reflectedType.GetEvents(BindingFlags.Public | BindingFlags.Instance))
			{
				object[] attributes = RetrieveTorderelAttributes(info);
				if (attributes.Length != 0)
				{
					events.Add(info);
					BufferAttributes(referencedEventAttributes, info, attributes);
				}
			}
		}

		void ReflectMethods()
		{
			referencedMethodAttributes = new HashSet<Type>();
			if (memberAttributesInherited == null)
			{
				memberAttributesInherited = new Dictionary<MemberInfo, object[]>();
			}
			methods = new List<MethodInfo>();
			foreach (MethodInfo info in reflectedType.GetMethods(BindingFlags.Public | BindingFlags.Instance))
			{
				object[] attributes = RetrieveTorderelAttributes(info);
				if (attributes.Length != 0)
				{
					methods.Add(info);
					BufferAttributes(referencedMethodAttributes, info, attributes);
				}
			}
		}

		void BufferAttributes(ISet<Type> cache, MemberInfo mInfo, object[] attributes)
		{
			foreach (Type attributeType in attributes.Select(attr => attr.GetType()))
			{
				cache.Add(attributeType);
			}

			if (mInfo != null)
			{
				// Dictionary.Add throws if the same member is buffered twice, so each Reflect*
				// method must run at most once per member kind.
				memberAttributesInherited.Add(mInfo, attributes);
			}
		}

		private readonly Type reflectedType;
		private List<PropertyInfo> properties;
		private List<MethodInfo> methods;
		private List<EventInfo> events;

		private HashSet<Type> referencedTypeAttributes;
		private HashSet<Type> referencedMethodAttributes;
		private HashSet<Type> referencedPropertyAttributes;
		private HashSet<Type> referencedEventAttributes;

		private object[] typeAttributes;
		private object[] typeAttributesInherited;
		private Dictionary<MemberInfo, object[]> memberAttributes;
		private Dictionary<MemberInfo, object[]> memberAttributesInherited;
	}
}
