using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Torderel.Framework.Diagnostics.RealTimeTracing.Properties;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Factory class for <see cref="OPCodeNameCollection"/>s.
    /// </summary>
    public static class ScanEngine 
    {
        #region ScanOPCodes

        /// <summary>
        /// Scans a type that implements <see cref="IOPCodeDefinition"/> for <see cref="OPCode"/> fields to create an <see cref="OPCodeNameCollection"/> 
        /// resp. enumerate OP-codes. The type has to contain no generic arguments and has to be a class.
        /// <para>
        /// Depending on <see cref="OPCodeScope"/> inherited by the passed type or its parent types it is required that the type to scan defines 
        /// parent fields or enums: It has either to be a constant-literal field in the following order (descending type): 
        /// <c>DOMAIN</c>, <c>APPLICATION</c>, <c>COMPONENT</c>, and <c>MODULE</c>, or if the type inherits one of those fields, it has to define the 
        /// corresponding enum:
        /// <list type="table">
        /// <listheader>
        /// <term>OPCodeScope</term>
        /// <description>Required parent enum</description>
        /// </listheader>
        /// <item>
        /// <term><see cref="OPCodeScope.Application"/></term>
        /// <description><see cref="OPDomain"/></description>
        /// </item>
        /// <item>
        /// <term><see cref="OPCodeScope.Component"/></term>
        /// <description><c>Application</c></description>
        /// </item>
        /// <item>
        /// <term><see cref="OPCodeScope.Module"/></term>
        /// <description><c>Component</c></description>
        /// </item>
        /// <item>
        /// <term><see cref="OPCodeScope.Code"/></term>
        /// <description><c>Module</c></description>
        /// </item>
        /// </list>
        /// </para>
        /// Enum values must be unique. If the enum has the literal <c>None</c> declared with value 0, its name is ignored.
        /// </summary>
        /// <param name="typeToScan">The type that should be scanned.</param>
        /// <param name="processEmptyParents">
        /// Indicates whether the OP-codes of empty types should be added to enumeration.
        /// <para>
        /// Defaults to <c>false</c>. This value is always ignored for types of <see cref="OPCodeScope.Module"/> or <see cref="OPCodeScope.Code"/> level.
        /// </para>
        /// <para>
        /// If <c>true</c>, an OP-code is added for each literal of the enum of the next lower scope.
        /// </para>
        /// </param>
        /// <returns>The extracted OP-codes. This might return <c>null</c> if the passed type happens to be <see cref="IOPCodeDefinition"/>.</returns>
        /// <exception cref="ArgumentException">
        /// Thrown, if type does not implement <see cref="IOPCodeDefinition"/> or is not a class.
        /// </exception>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="typeToScan"/> is <c>null</c>.</exception>
        /// <exception cref="NotSupportedException">Thrown if the type to scan is a generic type or type definition.</exception>
        public static OPCodeNameCollection ScanOPCodes(this Type typeToScan, bool processEmptyParents = false)
        {
            #region parameter pre-check

            if(typeToScan == null)
                throw new ArgumentNullException(nameof(typeToScan));

            if(typeToScan.IsGenericType || typeToScan.IsGenericTypeDefinition)
                    throw new NotSupportedException(Resources.ScanEngineGenericsNotSupported);

            Type root = typeof(IOPCodeDefinition);
            if(ReferenceEquals(root, typeToScan))
                return null;

            if(!root.IsAssignableFrom(typeToScan))
                throw new ArgumentException(Resources.ScanEngineBrokenInheritance);

            if(!typeToScan.IsClass)
                throw new ArgumentException(Resources.ScanEngineInvalidType);

            #endregion

            string name = typeToScan.FullName;
            string assembly = typeToScan.Assembly.GetName().Name;
            OPCodeNameCollection defs = new OPCodeNameCollection();

            // Copies the shared caches into this thread's dictionaries. Every lookup below reads
            // only these thread-static copies, so this must run before GetParent and the field
            // loop.
            FillCache();

            // Every base type's parent info must agree with this type's. The walk stops at object,
            // so all class ancestors are checked.
            ConsistencyInfo consistencyCheck = typeToScan.GetParent();
            for(Type parent = typeToScan.BaseType; parent != typeof(object); parent = parent.BaseType)
                parent.GetParent().CheckConsistency(consistencyCheck);

            foreach(FieldInfo field in typeToScan.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)
                .Where(fi => fi.FieldType == typeof(OPCode)))
            {
                // Fields whose OPCodeNameAttribute is not consistent skip the value and name
                // prefix checks. They are still checked for the protected domains and for full
                // length.
                bool consistent = !field.IgnoreConsistency();

                bool protect = !field.SuppressedByAttribute(typeof(SuppressProtectedOPDomainExceptionAttribute));

                OPCode code = field.GetOPCodeValue();
                if(consistent)
                    consistencyCheck.CheckConsistency((uint)code, field.Name);

                string opcdName = field.GetOPCodeName();
                if(consistent)
                    consistencyCheck.CheckConsistency(opcdName, field.Name);

                OPCodeName result = new OPCodeName(code.ToUInt32(), opcdName, name, assembly);

                // The protected-domain check runs before the length check, so a code in a
                // protected domain reports that first.
                if(protect && result.IsInProtectedOPDomain())
                    throw new ProtectedOPDomainException(string.Format(CultureInfo.InvariantCulture, Resources.ScanEngineProtectedOPDomain, result));

                // Only codes naming all levels down to Code are accepted.
                if(result.Scope != OPCodeScope.Code)
                    throw new OPCodeFieldException(string.Format(CultureInfo.InvariantCulture, Resources.ScanEngineOPCodeNameTooShort, opcdName, maxParts));

                defs.Add(result);
            }

            // Only scopes above Module can list empty parents, because enumNames has no enum for
            // the level below Module.
            processEmptyParents = processEmptyParents && (int)consistencyCheck.Scope < (int)OPCodeScope.Module;
            if(processEmptyParents)
            {
                foreach(KeyValuePair<int, string> pair in typeToScan.GetEnumValues(consistencyCheck.Scope + 1))
                {
                    string emptyName = JoinParts(consistencyCheck.Name, pair.Value);
                    // The value is the parent path with the enum value placed at the next lower
                    // scope. The name is the parent name joined with the literal.
                    OPCodeName result = new OPCodeName(GetShiftedValue(consistencyCheck.Value, pair.Key, consistencyCheck.Scope + 1), emptyName, name, assembly);
                    defs.Add(result);
                }
            }

            // Publishes what this scan found back to the shared caches. An entry for a type
            // already present is overwritten by key.
            MergeCache();

            return defs;
        }

        #endregion

        #region ContainsUnexpectedOPCodes

        /// <summary>
        /// Indicats whether the specified type contains (possibly unreachable) <see cref="OPCode"/>s.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Only non-public static fields and instance fields are inspected. Fields marked with <see cref="SuppressOPCodeWarningAttribute"/> are ignored.
        /// </para>
        /// </remarks>
        /// <param name="self">The type to scan. If it is <c>null</c>, this method returns immediately with value <c>false</c>.</param>
        /// <returns><c>true</c> if fields of type OPCode are found in the passed type–otherwise <c>false</c>.</returns>
        public static bool ContainsUnexpectedOPCodes(this Type self)
        {
            if(self == null)
                return false;

            // Public static fields are not inspected, since those are the ones ScanOPCodes reads.
            bool privateStatic = self.GetFields(BindingFlags.NonPublic | BindingFlags.Static).Where(fi => fi.FieldType == typeof(OPCode))
                .Any(fi => !fi.SuppressedByAttribute(typeof(SuppressOPCodeWarningAttribute)));
            bool privateInstance = self.GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(fi => fi.FieldType == typeof(OPCode))
                .Any(fi => !fi.SuppressedByAttribute(typeof(SuppressOPCodeWarningAttribute)));
            bool publicInstance = self.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(fi => fi.FieldType == typeof(OPCode))
                .Any(fi => !fi.SuppressedByAttribute(typeof(SuppressOPCodeWarningAttribute)));

            return privateStatic || privateInstance || publicInstance;
        }

        #endregion

        #region IsInProtectedOPDomain

        /// <summary>
        /// Indicates whether an <see cref="OPCodeName"/> is a member of a domain wherein OP-codes are strongly restricted, like <see cref="OPDomain.General"/> or <see cref="OPDomain.BadOPDomain"/>.
        /// </summary>
        /// <param name="code">The name to check.</param>
        /// <returns>
        /// <c>true</c> if the OP-code is member of a protected OP-code domain; otherwise <c>false</c>.
        /// </returns>
        public static bool IsInProtectedOPDomain(this OPCodeName code)
        {
            if(code == null)
                return false;

            // A code is protected if a protected domain covers it, or if it covers a protected
            // domain. A code broad enough to span one counts too.
            bool c1 = @protected.Any(c => c.ToOPCodeFilter().Covers(code.ToOPCodeFilter()));
            bool c2 = @protected.Any(c => c.IsCoveredBy(code));
            return c1 || c2;
        }

        #endregion

        #region caching

        private static readonly IDictionary<Type, EnumInfo> globalEnums = new Dictionary<Type, EnumInfo>();
        private static readonly IDictionary<Type, ConsistencyInfo> globalConsistency = new Dictionary<Type, ConsistencyInfo>();

        [ThreadStatic]
        private static IDictionary<Type, EnumInfo> enums;

        [ThreadStatic]
        private static IDictionary<Type, ConsistencyInfo> consistency;

        private static void FillCache()
        {
            // Both locks are always taken in the same order here and in MergeCache.
            lock(globalEnums)
                lock(globalConsistency)
                {
                    // make shallow copies to encapsulate locking to this method
                    enums = new Dictionary<Type, EnumInfo>();
                    foreach(var pair in globalEnums)
                        enums[pair.Key] = pair.Value;

                    consistency = new Dictionary<Type, ConsistencyInfo>();
                    foreach(var pair in globalConsistency)
                        consistency[pair.Key] = pair.Value;
                }
        }

        private static void MergeCache()
        {
            lock(globalEnums)
                lock(globalConsistency)
                {
                    foreach(var pair in enums)
                        globalEnums[pair.Key] = pair.Value;

                    foreach(var pair in consistency)
                        globalConsistency[pair.Key] = pair.Value;
                }
        }
        #endregion

        #region GetParent
        private static ConsistencyInfo GetParent(this Type typeToScan)
        {
            ConsistencyInfo result;
            // A cached entry returns before the scope lookup, so a type is resolved only once per
            // thread's cache.
            if(consistency.TryGetValue(typeToScan, out result))
                return result;

            OPCodeScope scope = typeToScan.GetConsistencyScope();
            if(scope == OPCodeScope.None)
                throw new ParentFieldException(Resources.ScanEngineInvalidUseOfMarkerInterface);

            result = new ConsistencyInfo(scope, typeToScan.GetParentName(scope), typeToScan.GetParentValue(scope));

            // The guard keeps Add from throwing if the key was already present.
            if(!consistency.ContainsKey(typeToScan))
                consistency.Add(typeToScan, result);

            return result;
        }
        #endregion

        #region GetOPCodeValue
        private static OPCode GetOPCodeValue(this FieldInfo field)
        {
            FieldAttributes attr = field.Attributes;
            // OP-code fields must be static readonly. GetValue(null) below only works for static
            // fields.
            if((attr & FieldAttributes.Static) == 0)
                throw new OPCodeFieldException(Resources.ScanEngineNonStaticOPCodeField);

            if((attr & FieldAttributes.InitOnly) == 0)
                throw new OPCodeFieldException(Resources.ScanEngineMutableOPCodeField);

            return (OPCode)field.GetValue(null);
        }
        #endregion

        #region parent value
        private static uint GetParentValue(this Type typeToScan, OPCodeScope scope)
        {
            ConsistencyInfo result;
            if(consistency.TryGetValue(typeToScan, out result))
            {
                // A cached entry must have the scope being asked for. A mismatch means two callers
                // disagree about the type's level.
                if(result.Scope != scope)
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.ScanEngineBrokenAssumptionCachedScope, typeToScan.Name, scope, result.Name, result.Scope));

                return result.Value;
            }

            // uint.MaxValue is the "no attribute" sentinel. An attribute whose value is
            // uint.MaxValue is therefore treated as absent, and the parent fields are used
            // instead.
            uint value = typeToScan.GetParentValueByAttribute(scope);
            if(value != uint.MaxValue)
                return value;

            return typeToScan.GetParentValueByParentFields(scope);
        }

        private static uint GetParentValueByAttribute(this Type typeToScan, OPCodeScope scope)
        {
            object[] attributes = typeToScan.GetCustomAttributes(typeof(OPCodeParentAttribute), false);
            if(attributes.Length == 0)
                return uint.MaxValue;

            // Each of these attributes may appear at most once. A second copy throws instead of
            // one being picked.
            if(attributes.Length > 1)
                throw new InvalidOperationException(Resources.ScanEngineAttributeAppliedMultipleTimes);

            if(((OPCodeParentAttribute)attributes[0]).Scope != scope)
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.ScanEngineInconsistentParentAttribute));

            return ((OPCodeParentAttribute)attributes[0]).Value;
        }

        /// <summary>
        /// Builds the parent value by walking up the chain of parent definitions. A type of scope S
        /// holds the field named parentNames[S + 1], which is why scope is raised first.
        /// </summary>
        private static uint GetParentValueByParentFields(this Type typeToScan, OPCodeScope scope)
        {
            uint result = 0;
            scope += 1;

            do
            {
                int parentValue = typeToScan.GetParentEnumValue(scope);
                // Places this level's enum value at scope - 1, which is the type's own scope, and
                // ORs it into the path gathered so far.
                result = GetShiftedValue(result, parentValue, scope - 1);

                // Moves to the type declaring the parent enum and lowers scope. An
                // OPCodeParentAttribute on that type ends the walk early, supplying the rest of
                // the path in one value.
                typeToScan = typeToScan.GetParentType(scope--);

                uint value = typeToScan.GetParentValueByAttribute(scope - 1);
                if(value != uint.MaxValue)
                {
                    result |= value;
                    break;
                }
            }
            while(scope > OPCodeScope.Domain);

            return result;
        }
        #endregion

        #region OPCodeName
        private static string GetOPCodeName(this FieldInfo field)
        {
            return field.GetOPCodeNameByAttribute() ?? field.GetOPCodeNameByParent();
        }

        private static string GetOPCodeNameByAttribute(this FieldInfo field)
        {
            object[] attributes = field.GetCustomAttributes(typeof(OPCodeNameAttribute), false);
            if(attributes.Length == 0)
                return null;

            if(attributes.Length > 1)
                throw new InvalidOperationException(Resources.ScanEngineAttributeAppliedMultipleTimes);

            string name = ((OPCodeNameAttribute)attributes[0]).Name;

            // Names with fewer parts than maxParts are treated as relative and get the parent name
            // prepended. Fields that opt out of consistency keep their name as written.
            if(!field.IgnoreConsistency() && nameLayout.GetScope(name) < maxParts)
            {
                Type scan = field.DeclaringType;
                OPCodeScope scope = scan.GetConsistencyScope();
                string parentName = scan.GetParentName(scope);

                name = JoinParts(parentName, name);
            }

            nameLayout.Validate(name, (int)OPCodeScope.Code);

            return name;
        }

        private static string GetOPCodeNameByParent(this FieldInfo field)
        {
            OPCode code = field.GetOPCodeValue();
            Type scanType = field.DeclaringType;
            OPCodeScope scope = scanType.GetConsistencyScope();
            string parentName = scanType.GetParentName(scope);

            // A Component-scope type without a MODULE field takes the module part from the code's
            // Module value, resolved against the type's own nested Module enum.
            if(scope == OPCodeScope.Component && scanType.GetParentField(OPCodeScope.Code) == null)
            {
                string codeName = scanType.GetParentEnumName(OPCodeScope.Code, code.Module);
                parentName = JoinParts(parentName, codeName);
            }

            string name = JoinParts(parentName, field.Name);

            nameLayout.Validate(name, (int)OPCodeScope.Code);

            return name;
        }

        private static string GetParentName(this Type typeToScan, OPCodeScope scope)
        {
            ConsistencyInfo result;
            if(consistency.TryGetValue(typeToScan, out result))
            {
                if(result.Scope != scope)
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.ScanEngineBrokenAssumptionCachedScope, typeToScan.Name, scope, result.Name, result.Scope));

                return result.Name;
            }

            string name = typeToScan.GetParentNameByAttribute(scope) ?? typeToScan.GetParentNameByParent(scope);

            nameLayout.Validate(name, (int)scope);

            return name;
        }

        private static string GetParentNameByAttribute(this Type typeToScan, OPCodeScope scope)
        {
            object[] attributes = typeToScan.GetCustomAttributes(typeof(OPCodeParentAttribute), false);
            if(attributes.Length == 0)
                return null;

            if(attributes.Length > 1)
                throw new InvalidOperationException(Resources.ScanEngineAttributeAppliedMultipleTimes);

            if(((OPCodeParentAttribute)attributes[0]).Scope != scope)
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.ScanEngineInconsistentParentAttribute));

            return ((OPCodeParentAttribute)attributes[0]).Name;
        }

        /// <summary>
        /// Mirrors GetParentValueByParentFields for names. Parts are inserted at the front so the
        /// result reads from the domain down.
        /// </summary>
        private static string GetParentNameByParent(this Type typeToScan, OPCodeScope scope)
        {
            List<string> parts = new List<string>();
            scope += 1;

            do
            {
                int value = typeToScan.GetParentEnumValue(scope);
                string name = typeToScan.GetParentEnumName(scope, value);

                parts.Insert(0, name);
                typeToScan = typeToScan.GetParentType(scope--);

                name = typeToScan.GetParentNameByAttribute(scope - 1);
                if(name != null)
                {
                    parts.Insert(0, name);
                    break;
                }
            }
            while(scope > OPCodeScope.Domain);

            return JoinParts(parts.ToArray());
        }
        #endregion

        private static bool SuppressedByAttribute(this FieldInfo field, Type attribute)
        {
            object[] attributes = field.GetCustomAttributes(attribute, false);
            if(attributes.Length == 0)
                return false;

            if(attributes.Length > 1)
                throw new InvalidOperationException(Resources.ScanEngineAttributeAppliedMultipleTimes);

            return true;
        }

        private static bool IgnoreConsistency(this FieldInfo field)
        {
            object[] attributes = field.GetCustomAttributes(typeof(OPCodeNameAttribute), false);
            if(attributes.Length == 0)
                return false;

            if(attributes.Length > 1)
                throw new InvalidOperationException(Resources.ScanEngineAttributeAppliedMultipleTimes);

            return !((OPCodeNameAttribute)attributes[0]).Consistent;
        }

        private static OPCodeScope GetConsistencyScope(this Type typeToScan)
        {
            ConsistencyInfo result;
            if(consistency.TryGetValue(typeToScan, out result))
                return result.Scope;

            OPCodeScope scope = typeToScan.GetConsistencyScopeByAttribute();
            if(scope != OPCodeScope.None)
                return scope;

            OPCodeScope byParent = typeToScan.GetConsistencyScopeByParent();
            OPCodeScope none = OPCodeScope.None;
            // The scope is never below None. A parent scope below None is reported as a missing
            // parent field.
            scope = byParent > none ? byParent : none;

            if(byParent < scope)
                throw new ParentFieldException(string.Format(CultureInfo.InvariantCulture, Resources.ScanEngineMissingParentField, parentNames[scope]));

            return scope;
        }

        private static OPCodeScope GetConsistencyScopeByAttribute(this Type typeToScan)
        {
            object[] attributes = typeToScan.GetCustomAttributes(typeof(OPCodeParentAttribute), false);
            if(attributes.Length == 0)
                return OPCodeScope.None;

            if(attributes.Length > 1)
                throw new InvalidOperationException(Resources.ScanEngineAttributeAppliedMultipleTimes);

            return ((OPCodeParentAttribute)attributes[0]).Scope;
        }

        /// <summary>
        /// Indicates the consistency scope of the passed type by inspecting all (known/accessible) parent fields.
        /// <para>
        /// This method does not handle the marker interfaces. (Marker interfaces provide shorter OP-codes for the champ).
        /// </para>
        /// </summary>
        /// <param name="typeToScan">The type to inspect.</param>
        /// <returns>The automatically detected consistency scope. Can be <see cref="OPCodeScope.None"/>.</returns>
        public static OPCodeScope GetConsistencyScopeByParent(this Type typeToScan)
        {
            // Searches downward from Code. The post-decrement means a found field's key is one
            // above the returned scope: a MODULE field, keyed Code, yields Module.
            OPCodeScope scope = OPCodeScope.Code;
            FieldInfo field;
            do
            {
                field = typeToScan.GetParentField(scope--);
            }
            while(field == null && scope > OPCodeScope.Domain);

            return field != null ? scope : OPCodeScope.None;
        }

        /// <summary>
        /// Indicates the consistency scope of the passed type by inspecting all (knwon/accessible) parent enums.
        /// <para>
        /// This method does not handle the marker interfaces. (Marker interfaces provide shorter OP-codes for the champ).
        /// </para>
        /// </summary>
        /// <param name="typeToScan">The type ot inspect.</param>
        /// <returns>The automatically detected consistency scope. Can be <see cref="OPCodeScope.None"/>.</returns>
        /// <exception cref="ArgumentNullException">Thrown if the argument typeToScan is <c>null</c>.</exception>
        public static OPCodeScope GetConsistencyScopeByEnum(this Type typeToScan)
        {
            if(typeToScan == null)
                throw new ArgumentNullException(nameof(typeToScan));

            OPCodeScope scope = OPCodeScope.Module;
            Type result;
            do
            {
                string name = enumNames[scope--];
                result = typeToScan.GetNestedType(name, BindingFlags.Public | BindingFlags.NonPublic);
            }
            while(result == null && scope > OPCodeScope.Domain);

            // ++scope undoes the post-decrement of the last iteration. Finding the nested "Module"
            // enum, for example, returns Module.
            return result != null ? ++scope : OPCodeScope.None;
        }

        private static string GetParentEnumName(this Type typeToScan, OPCodeScope scope, int value)
        {
            Type parent = typeToScan.GetParentType(scope);
            // The enum listing a field's values sits one scope below that field's key in
            // parentNames. The error message raises scope again to name the field.
            IDictionary<int, string> pairs = parent.GetEnumValues(--scope);

            if(!pairs.ContainsKey(value))
                throw new ParentFieldException(
                       string.Format(CultureInfo.InvariantCulture, Resources.ScanEngineWrongParentValue, parentNames[(++scope)]));

            return pairs[value];
        }

        private static int GetParentEnumValue(this Type typeToScan, OPCodeScope scope)
        {
            FieldInfo field = typeToScan.GetParentField(scope);
            if(field == null)
                throw new ParentFieldException(string.Format(CultureInfo.InvariantCulture, Resources.ScanEngineMissingParentField, parentNames[scope]));

            FieldAttributes attr = field.Attributes;
            if((attr & FieldAttributes.Static) == 0)
                throw new ParentFieldException(Resources.SacnEngineNonSataticParentField);

            // Only const fields are accepted, so static readonly parent fields are rejected. The
            // cast below also requires an int value.
            if((attr & FieldAttributes.Literal) == 0)
                throw new ParentFieldException(Resources.ScanEngineMutableParentField);

            return (int)field.GetValue(null);
        }

        private static Type GetParentType(this Type typeToScan, OPCodeScope scope)
        {
            FieldInfo field = typeToScan.GetParentField(scope);
            if(scope == OPCodeScope.Code && field == null)
                return typeToScan;

            if(field == null)
                throw new ParentFieldException(string.Format(CultureInfo.InvariantCulture, Resources.ScanEngineMissingParentField, parentNames[scope]));

            if(!field.FieldType.IsEnum)
                throw new ParentFieldException(string.Format(CultureInfo.InvariantCulture, Resources.ScanEngineWrongParentType, parentNames[scope]));

            // Parent enums are nested, so their declaring type is the parent definition. OPDomain
            // is the only top-level parent enum and stands for itself.
            return field.FieldType != typeof(OPDomain) ? field.FieldType.DeclaringType : typeof(OPDomain);
        }

        private static IDictionary<int, string> GetEnumValues(this Type typeToScan, OPCodeScope scope)
        {
            EnumInfo result;
            if(enums.TryGetValue(typeToScan, out result))
            {
                // Enum info is cached per type, not per scope. Asking the same type for a
                // different scope throws instead of returning the cached values.
                if(result.Scope != scope)
                    throw new ParentFieldException(string.Format(CultureInfo.InvariantCulture, Resources.ScanEngineMissingParentField, parentNames[result.Scope]));

                return result.Values;
            }

            Type type;
            if(scope == OPCodeScope.Domain)
            {
                type = typeof(OPDomain);
            }
            else
            {
                string name = enumNames[scope];
                type = typeToScan.GetNestedType(name, BindingFlags.Public | BindingFlags.NonPublic);

                if(type == null)
                    throw new InvalidEnumException(string.Format(CultureInfo.InvariantCulture, Resources.ScanEngineMissingEnum, name));

                if(!type.IsEnum)
                    throw new InvalidEnumException(string.Format(CultureInfo.InvariantCulture, Resources.ScanEngineWrongEnumType, name));
            }

            IDictionary<int, string> values = new Dictionary<int, string>();
            int i = 0;
            // Enum.GetNames and Enum.GetValues return entries in the same order, sorted by value,
            // so literals[i] names the i-th value. GetValues also repeats aliased values, which
            // lets the duplicate check below see them.
            string[] literals = Enum.GetNames(type);
            foreach(int value in Enum.GetValues(type))
            {
                string literal = literals[i];
                if(values.ContainsKey(value))
                    throw new OPCodeConsistencyException(string.Format(CultureInfo.InvariantCulture, Resources.ScanEngineInconsistentEnumValue, literal));

                // A zero-valued literal named None contributes an empty part instead of its
                // literal.
                values.Add(value, value == 0 && literal == "None" ? string.Empty : literal);
                ++i;
            }

            // An enum with no literals is rejected, because no code or name could be built from
            // it.
            if(values.Count == 0)
                throw new InvalidEnumException(string.Format(CultureInfo.InvariantCulture, Resources.ScanEngineEmptyEnum, type.Name));

            if(!enums.ContainsKey(typeToScan))
                enums.Add(typeToScan, new EnumInfo(scope, values));

            return values;
        }

        private static FieldInfo GetParentField(this Type typeToScan, OPCodeScope scope)
        {
            string name = parentNames[scope];
            // IgnoreCase and FlattenHierarchy let a parent field inherited from a base class, in
            // any letter case, decide the scope.
            return typeToScan.GetField(name, BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
        }

        private static readonly IDictionary<OPCodeScope, string> enumNames = new Dictionary<OPCodeScope, string>
        {
            { OPCodeScope.Application, "Application" },
            { OPCodeScope.Component, "Component" },
            { OPCodeScope.Module, "Module" },
        };

        private static readonly IDictionary<OPCodeScope, string> parentNames = new Dictionary<OPCodeScope, string>
        {
            { OPCodeScope.Application, "DOMAIN" }, 
            { OPCodeScope.Component, "APPLICATION" }, 
            { OPCodeScope.Module, "COMPONENT" },
            { OPCodeScope.Code, "MODULE" }
        };

        private static readonly IOPCodeLayout layout = CurrentVersion.OPCodeLayout;

        private static readonly IOPCodeNameLayout nameLayout = CurrentVersion.OPCodeNameLayout;
        private static readonly int maxParts = layout.MaxParts;

        /// <summary>
        /// Static initializers run in textual order. layout, nameLayout and maxParts must be set
        /// before the built-in collections are built, because building them shifts values and
        /// validates names.
        /// </summary>
        private static readonly OPCodeNameCollection domains = GetBuiltInDomains();
        private static readonly OPCodeNameCollection defaults = GetBuiltIn();
        private static readonly OPCodeNameCollection @protected = new OPCodeNameCollection(
            domains.Where(c => c.Domain == OPDomain.Internal || c.Domain == OPDomain.General || c.Domain == OPDomain.BadOPDomain));

        #region BuildIn

        /// <summary>
        /// Gets the built in OP-code domains.
        /// </summary>
        public static OPCodeNameCollection BuiltInDomains => new OPCodeNameCollection(domains);

        /// <summary>
        /// Gets built in OP-codes shipped with this assembly. These can be used without declaring additional information.
        /// </summary>
        public static OPCodeNameCollection BuiltIn => new OPCodeNameCollection(defaults);

        private static OPCodeNameCollection GetBuiltInDomains()
        {
            // cannot use ScanOPCodes since parent field isn't helpful
            OPCodeNameCollection result = new OPCodeNameCollection(null);

            Type scanPoint = typeof(OPDomain);
            string name = scanPoint.FullName;
            string assembly = scanPoint.Assembly.GetName().Name;

            FillCache();

            // Domain codes are built directly from the OPDomain enum, shifted into the Domain
            // level with an empty path.
            foreach(OPCodeName def in scanPoint.GetEnumValues(OPCodeScope.Domain)
                .Select(pair => new OPCodeName(GetShiftedValue(0, pair.Key, OPCodeScope.Domain), pair.Value, name, assembly)))
                result.Add(def);

            MergeCache();

            return result;
        }

        private static OPCodeNameCollection GetBuiltIn()
        {
            // Built-in codes include the domains followed by the General and InternalCodes
            // definitions.
            OPCodeNameCollection result = new OPCodeNameCollection(domains);

            result.AddRange(typeof(OPCode.General).ScanOPCodes());
            result.AddRange(typeof(OPCode.InternalCodes).ScanOPCodes());

            return result;
        }

        #endregion

        #region Inner types

        private struct EnumInfo
        {
            public OPCodeScope Scope { get; private set; }

            public IDictionary<int, string> Values { get; private set; }

            public EnumInfo(OPCodeScope scope, IDictionary<int, string> values) : this()
            {
                Scope = scope;
                Values = values;
            }
        }

        private struct ConsistencyInfo
        {
            /// <summary>
            /// The lock object and Filter are reference types. Copies of this struct, including
            /// those held in the caches, share both.
            /// </summary>
            private readonly object @lock;

            public OPCodeScope Scope { get; private set; }
            public string Name { get; private set; }

            public uint Value { get; private set; }

            private OPCodeFilterCollection Filter { get; set; }

            public ConsistencyInfo(OPCodeScope scope, string name, uint value) : this()
            {
                @lock = new object();
                Scope = scope;
                Name = name;
                Value = value;

                // The filter starts with this parent's own value at its scope. Every later check
                // adds to this same collection.
                Filter = new OPCodeFilterCollection { new OPCodeFilter(value, scope) };
            }

            public void CheckConsistency(ConsistencyInfo child)
            {
                lock(@lock)
                {
                    // The child's value is added at this parent's scope. More than one entry
                    // afterwards is treated as an inheritance path that does not match.
                    Filter.Add(new OPCodeFilter(child.Value, Scope));
                    if(Filter.Count > 1)
                        throw new OPCodeConsistencyException(string.Format(CultureInfo.InvariantCulture,Resources.ScanEngineInconsistentInheritancePath));
                    // A child's name must begin with this parent's name, compared ordinally.
                    if(!child.Name.StartsWith(Name, StringComparison.Ordinal))
                        throw new OPCodeConsistencyException(string.Format(CultureInfo.InvariantCulture,Resources.ScanEngineInconsistentInheritancePath));
                }
            }

            public void CheckConsistency(string name, string fieldName)
            {
                if(!name.StartsWith(Name, StringComparison.Ordinal))
                    throw new OPCodeConsistencyException(string.Format(CultureInfo.InvariantCulture, Resources.ScanEngineInconsistentOPCodeName, fieldName));
            }

            public void CheckConsistency(uint value, string fieldName)
            {
                lock(@lock)
                {
                    // The code value is added at Code scope. More than one entry afterwards means
                    // the value leaves this parent's path.
                    Filter.Add(new OPCodeFilter(value, OPCodeScope.Code));
                    if(Filter.Count > 1)
                        throw new OPCodeConsistencyException(string.Format(CultureInfo.InvariantCulture, Resources.ScanEngineInconsistentOPCodeValue, fieldName));
                }
            }
        }
        #endregion

        #region OPCode utilities
        private static uint GetShiftedValue(uint path, int value, OPCodeScope scope)
        {
            // ORs the value, placed at the given scope by the layout, into the existing path.
            return path | layout.ShiftToScope(value, (int)scope);
        }

        private static string JoinParts(params string[] parts)
        {
            return ParsingHelper.JoinParts(parts);
        }
        #endregion
    }
}
