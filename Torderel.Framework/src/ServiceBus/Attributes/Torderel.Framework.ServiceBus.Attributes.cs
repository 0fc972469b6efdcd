using System;

namespace Torderel.Framework.ServiceBus.Attributes
{
    /// <summary>
    /// Only one brief description per class, and subclasses do not inherit it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class BriefDescriptionAttribute : Attribute
    {
        public string BriefDescription { get; private set; }

        public BriefDescriptionAttribute(string briefDescription)
        {
            BriefDescription = briefDescription;
        }
    }

    /// <summary>
    /// Base for attributes that name a data contract type; several may be put on one class and they
    /// are inherited.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class DataContractUsageAttribute : Attribute
    {
        #region Fields

        private readonly Type _dataContractType;

        #endregion

        #region Properties

        public Type DataContractType
        {
            get { return _dataContractType; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The type is stored as given, with no check for null.
        /// </summary>
        public DataContractUsageAttribute(Type type)
        {
            _dataContractType = type;
        }

        #endregion
    }

    /// <summary>
    /// Names a data contract type that must be supplied as input; repeat the attribute for each
    /// type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class MandatoryInputAttribute : DataContractUsageAttribute
    {
        #region Constructor

        public MandatoryInputAttribute(Type type)
            : base(type)
        {
        }

        #endregion
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class OptionalInputAttribute : DataContractUsageAttribute
    {
        #region Constructor

        public OptionalInputAttribute(Type type)
            : base(type)
        {
        }

        #endregion
    }

    /// <summary>
    /// Names a data contract type the class produces; repeat it for each output type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class OutputAttribute : DataContractUsageAttribute
    {
        #region Constructor

        public OutputAttribute(Type type)
            : base(type)
        {
        }

        #endregion
    }

    /// <summary>
    /// Marker with no data; it only tags a method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RemoteMethodAttribute : Attribute
    {
        #region Constructor

        public RemoteMethodAttribute()
        {
        }

        #endregion
    }
}
