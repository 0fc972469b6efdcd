using System;

namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Names the key under which the validation rules of a class are kept (for example
    /// "Torderel.Inst.Contract.Ihk" on the generated contract class Ihk). The key stays the same
    /// across contract versions, while the class's namespace carries the version.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    public sealed class ValidationKeyAttribute : Attribute
    {
        private readonly string key;

        public ValidationKeyAttribute(string key)
        {
            this.key = key;
        }

        public string Key
        {
            get { return this.key; }
        }
    }
}
