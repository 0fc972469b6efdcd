using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus
{
    [Serializable]
    [DataContract(Namespace = "http://xml.contracts.example/Framework/ServiceBus/Contracts/V01")]
    [KnownType("GetKnownTypes")]
    public abstract class BusinessObject
    {
        /// <summary>
        /// Any change to KnownTypes must be made under this lock, because GetKnownTypes reads it
        /// under the same lock.
        /// </summary>
        public static readonly object KnownTypesLockObject = new object();

        public static readonly IList<Type> KnownTypes = new List<Type>();

        [DataMember]
        public string Id { get; set; }

        /// <summary>
        ///     The parent property represents the root of the runtime-containment.
        ///     This relation-property has been typed with [CanBeNull] because most data are persistent
        ///     or transient runtime instances.
        /// </summary>
        [CanBeNull]
        [DataMember]
        public BusinessObject Parent { get; set; }

        protected BusinessObject()
        {
            // Every new instance gets a fresh GUID as its Id, so two separately created objects
            // are never equal.
            Id = Guid.NewGuid().ToString();
        }

        public override bool Equals(object obj)
        {
            BusinessObject otherLexem = obj as BusinessObject;
            if (otherLexem == null)
            {
                return false;
            }
            // Equality needs the same runtime type and the same Id; a base and a derived object
            // with equal Ids are not equal.
            return GetType() == otherLexem.GetType() && string.Equals(Id, otherLexem.Id);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override string ToString()
        {
            return GetType().Name + " Id=" + Id;
        }

        public static Type[] GetKnownTypes()
        {
            lock (KnownTypesLockObject)
            {
                return KnownTypes.ToArray();
            }
        }

        /// <summary>
        /// Copies every writable property and every instance field declared on this object's
        /// runtime type from that object. It is shallow: reference values are shared, not copied.
        /// </summary>
        public void Update(BusinessObject that)
        {
            foreach (PropertyInfo pi in GetType().GetProperties(
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Where(p => p.CanWrite))
            {
                pi.SetValue(this, pi.GetValue(that, null), null);
            }
            foreach (FieldInfo fi in
                GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                fi.SetValue(this, fi.GetValue(that));
            }
        }
    }
}
