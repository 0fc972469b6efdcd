using System;
using System.Globalization;
using System.Reflection;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Utility
{
    /// <summary>
    /// Methods to access non-/private methods and members.
    /// </summary>
    /// <remarks>
    /// This class can be used to set, get or trigger privates.
    /// Use it only to test/mock code that has no accessible interface.
    /// </remarks>
    public static class PrivateAccessHelper
    {
        /// <summary>
        /// Set nonpublic field member |name| of |instance| to |value|.
        /// </summary>
        /// <param name="instance">Instance with private field member.</param>
        /// <param name="name">Name of private field member.</param>
        /// <param name="newValue">Value to set on instance.</param>
        [ContractAnnotation( "instance:null => halt; name:null => halt" )]
        public static void SetNonPublicFieldValue([NotNull] object instance, [NotNull] string name, object newValue)
        {
            if (instance == null) throw new ArgumentNullException("instance");
            // Public and static fields match too; for a static field the instance is ignored. If
            // no field has that name, GetField returns null and the call throws
            // NullReferenceException.
            instance.GetType()
                    .GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance)
                    .SetValue(instance, newValue);
        }

        /// <summary>
        /// Set non-public field member |name| of |instance| processed on base type to |value|.
        /// </summary>
        /// <param name="instance">Instance with private field member.</param>
        /// <param name="name">Name of private field member.</param>
        /// <param name="newValue">Value to set on instance.</param>
        [ContractAnnotation( "instance:null => halt; name:null => halt" )]
        public static void SetNonPublicFieldValueOfBaseType([NotNull] object instance, [NotNull] string name, object newValue)
        {
            if (instance == null) throw new ArgumentNullException("instance");
            // Looks exactly one level up. Private fields of a base type are not visible through
            // the derived type, which is why BaseType is used here. Fields further up the chain
            // are not found.
            instance.GetType()
                    .BaseType.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance)
                    .SetValue(instance, newValue);
        }

        /// <summary>
        /// Get non-/public field member |name| of |instance|.
        /// </summary>
        /// <param name="instance">Instance with private field member.</param>
        /// <param name="name">Name of private field member.</param>
        [Pure]
        [ContractAnnotation( "instance:null => halt; name:null => halt" )]
        public static object GetNonPublicFieldValue([NotNull] object instance, [NotNull] string name)
        {
            if (instance == null) throw new ArgumentNullException("instance");
            // Same lookup rules as the setter. A value-type field comes back boxed.
            return instance.GetType()
                           .GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance)
                           .GetValue(instance);
        }

        /// <summary>
        /// Get non-/public field member |name| of |instance| processed on base type.
        /// </summary>
        /// <param name="instance">Instance with private field member.</param>
        /// <param name="name">Name of private field member.</param>
        [Pure]
        [ContractAnnotation( "instance:null => halt; name:null => halt" )]
        public static object GetNonPublicFieldValueOfBaseType([NotNull] object instance, [NotNull] string name)
        {
            if (instance == null) throw new ArgumentNullException("instance");
            return instance.GetType()
                           .BaseType.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance)
                           .GetValue(instance);
        }

        /// <summary>
        /// Execute a non-/public method member |name| on |instance|.
        /// </summary>
        /// <param name="instance">Instance with private method member.</param>
        /// <param name="name">Name of private method member.</param>
        /// <param name="genericTypes">Types of generic type.</param>
        /// <param name="paramList">List of parameters to this method call.</param>
        [ContractAnnotation( "instance:null => halt; name:null => halt" )]
        public static object ExecuteNonPublicMethod([NotNull] object instance, [NotNull]string name, Type[] genericTypes, object[] paramList)
        {
            if (instance == null) throw new ArgumentNullException("instance");
            var type = instance.GetType();
            Type[] argumentTypes;
            if (paramList == null)
            {
                // A null paramList looks up a parameterless overload.
                argumentTypes = new Type[0];
            }
            else
            {
                argumentTypes = new Type[paramList.Length];
                for (int i = 0; i < paramList.Length; i++)
                {
                    // The overload is chosen by each argument's runtime type, so a null entry in
                    // paramList throws NullReferenceException here.
                    argumentTypes[i] = paramList[i].GetType();
                }
            }

            MethodInfo currentMethod;
            if (genericTypes != null)
            {
                // Generic method definitions are matched by name and counts, and the generic
                // arguments are applied before the parameter types are compared.
                currentMethod = FindGenericMethod(type, name, genericTypes, argumentTypes);
            }
            else
            {
                currentMethod = type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance, null, argumentTypes, null);
            }

            // Exceptions from the invoked method arrive wrapped in TargetInvocationException.
            return currentMethod.Invoke(instance, paramList);
        }

        private static MethodInfo FindGenericMethod(Type type, string name, Type[] genericTypes, Type[] argumentTypes)
        {
            foreach (MethodInfo candidate in type.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance))
            {
                if (candidate.Name != name || !candidate.IsGenericMethodDefinition
                    || candidate.GetGenericArguments().Length != genericTypes.Length
                    || candidate.GetParameters().Length != argumentTypes.Length)
                {
                    continue;
                }

                MethodInfo constructed;
                try
                {
                    constructed = candidate.MakeGenericMethod(genericTypes);
                }
                catch (ArgumentException)
                {
                    continue;
                }

                ParameterInfo[] parameters = constructed.GetParameters();
                bool matches = true;
                for (int i = 0; i < parameters.Length; i++)
                {
                    if (!parameters[i].ParameterType.IsAssignableFrom(argumentTypes[i]))
                    {
                        matches = false;
                        break;
                    }
                }

                if (matches)
                {
                    return constructed;
                }
            }

            return null;
        }

        /// <summary>
        /// Instantiate a non-/public type.
        /// </summary>
        /// <param name="fullTypeName">FullName of the type to instantiate.</param>
        /// <param name="paramList">List of constructor args.</param>
        [Pure]
        [ContractAnnotation( "fullTypeName:null => halt" )]
        public static object InstantiateNonPublicClass([NotNull] string fullTypeName, object[] paramList)
        {
            // Without an assembly-qualified name, Type.GetType searches only the calling assembly
            // and mscorlib. An unknown name yields null, and CreateInstance then throws
            // ArgumentNullException.
            return Activator.CreateInstance(Type.GetType(fullTypeName), BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance | BindingFlags.Public, null, paramList, (CultureInfo)null);
        }
    }
}
