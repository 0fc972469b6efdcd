using System;

namespace Torderel.Sdd.BusinessCore.Interfaces.DataObjects
{
    /// <summary>
    /// Style of a contract field as the contract generators wrote it into <see cref="SddFieldInfoAttribute"/>.
    /// The member names are those the generators of the different contract versions used.
    /// </summary>
    public enum SddFieldStyleEnum
    {
        Default = 0,
        None,
        NotSpecified,
        Unknown,
        ATTRIBUTE,
        ATTRIBUTEORELEMENT,
        AddressedDate,
        Alphanumeric,
        AsAttribute,
        AsElement,
        AsProperty,
        Attribute,
        AttributeAndElement,
        BASE,
        Bin,
        CLIENTKEY,
        CODE,
        Char,
        Code,
        CodeString,
        Column,
        Compact,
        Container,
        DE,
        Data,
        DataMember,
        DataType,
        Dataelement,
        Date,
        DateString,
        Date_8Chars,
        Datenelement,
        Description,
        Double,
        Edit,
        Element,
        ElementNil,
        ElementNoIsSet,
        Encoding,
        EnumList,
        FieldName,
        Fixed,
        FixedPoint,
        Funktional,
        Guid,
        Hidden,
        ID,
        IST_DBO_CLIENT,
        IST_DBO_SERVER,
        Information,
        Input,
        Int,
        Internal,
        IsType,
        Key,
        KeyValue,
        Mandatory,
        MandatorySddField,
        ManyToOne,
        N,
        NUM,
        Normal,
        NotNullable,
        Numeric,
        Numerical,
        Optional,
        Overwrite,
        PAPERFORM,
        PartedLong,
        Personal,
        PlainString,
        PrimaryKey,
        Public,
        ReadOnly,
        ReadWrite,
        Required,
        Row,
        Selection,
        Sha,
        Short,
        Simple,
        Standard,
        String,
        Text,
        Textarea,
        Textbox,
        Time,
        Timestamp,
        Type,
        Value,
        Variable,
        WithShortHand,
        code,
        integer,
        keep,
        me_StandardMandantenStyle,
        obligatory,
        optional,
        string_,
    }

    /// <summary>
    /// Describes a field of a generated contract: its data element id, the short-hand expression
    /// that names it in SDD queries, its style and a description.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class SddFieldInfoAttribute : Attribute
    {
        public SddFieldStyleEnum Style { get; set; }

        public string ShortHandExpression { get; set; }

        public string DeId { get; set; }

        public string Description { get; set; }
    }

    public enum SddMethodStyleEnum
    {
        BASE,
        ByPrimaryKey,
        GetByKey,
        Partially,
        Primary,
        PrimaryIndex,
        PropertyCall,
        Search,
    }

    /// <summary>
    /// Describes how the SDD service looks up objects of a contract type: by which key property
    /// (comma-separated names) and in which style.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class SddMethodInfoAttribute : Attribute
    {
        public SddMethodStyleEnum Style { get; set; }

        public string PrimaryKey { get; set; }
    }
}
