using System;

using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// Field attributes describe a single code, so their scope is always Code.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class SuppressOPCodeWarningAttribute
        : OPCodeDefinitionAttribute // sealed!
    {
        public SuppressOPCodeWarningAttribute()
        {
            this.Scope = OPCodeScope.Code;
        }

        public String Justification { get; set; }

        /// <summary>
        /// Throws if ever called. It exists only to satisfy the abstract member.
        /// </summary>
        internal override void PreventNonInternalDerivatives()
        {
            throw new NotSupportedException(Properties.Resources.PreventNonInternalDerivatives);
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    sealed class SuppressProtectedOPDomainExceptionAttribute
        : OPCodeDefinitionAttribute // sealed!
    {
        public SuppressProtectedOPDomainExceptionAttribute()
        {
            this.Scope = OPCodeScope.Code;
        }

        internal override void PreventNonInternalDerivatives()
        {
            throw new NotSupportedException(Properties.Resources.PreventNonInternalDerivatives);
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class OPCodeNameAttribute
        : OPCodeDefinitionAttribute // sealed!
    {
        public OPCodeNameAttribute(String name)
        {
            this.Scope = OPCodeScope.Code;

            // The name is checked against the Code scope before it is stored.
            NameLayout.Validate(name, (int)Scope);

            this.Name = name;
            // Defaults to true and can be changed with a named argument.
            this.Consistent = true;
        }

        public String Name { get; private set; }

        public bool Consistent { get; set; }

        internal override void PreventNonInternalDerivatives()
        {
            throw new NotSupportedException(Properties.Resources.PreventNonInternalDerivatives);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class OPCodeParentAttribute
        : OPCodeDefinitionAttribute // sealed!
    {
        public OPCodeParentAttribute(String name, uint value)
        {
            var scope = NameLayout.GetScope(name);
            // Scope 0 and scopes from MaxParts upward are rejected. The name is then validated
            // against its own scope.
            if (scope == 0 || scope >= NameLayout.MaxParts)
                throw new ArgumentOutOfRangeException("name");

            NameLayout.Validate(name, scope);

            this.Scope = (OPCodeScope)scope;
            this.Name = name;
            // Bits outside this scope's mask are dropped from the supplied value.
            this.Value = masks[scope] & value;
        }

        public String Name { get; private set; }

        public uint Value { get; private set; }

        internal override void PreventNonInternalDerivatives()
        {
            throw new NotSupportedException(Properties.Resources.PreventNonInternalDerivatives);
        }

        /// <summary>
        /// Computed once per type from the current layout.
        /// </summary>
        static readonly uint[] masks = CurrentVersion.OPCodeLayout.GetMasks();
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class OPCodeDescriptionAttribute
        : OPCodeDefinitionAttribute // sealed!
    {
        public OPCodeDescriptionAttribute()
        {
            this.Scope = OPCodeScope.Code;
        }

        public String Format { get; set; }

        public String Headers { get; set; }

        internal override void PreventNonInternalDerivatives()
        {
            throw new NotSupportedException(Properties.Resources.PreventNonInternalDerivatives);
        }
    }
}
