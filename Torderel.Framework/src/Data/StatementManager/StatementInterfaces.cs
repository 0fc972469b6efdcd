/*
 * Declares the object model from which select, insert and delete statements are put together out
 * of data sources, fields, aggregates, conditions and sort fields. Every element redeclares Clone
 * with its own return type, so a cloned tree keeps its static types without casts. Conditions nest
 * because a condition collection is itself a condition. Statements nest through IN and EXISTS
 * conditions, except clauses, insert-from-select and sub selects used as data sources.
 */
using System;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

// The statement elements that ISqlStatementService creates. Each element builds its own SQL text
// (ISqlStatementBuilder) and can be cloned; the members are those the factory's arguments set.
namespace Torderel.Framework.Data.StatementManager
{
    /// <summary>
    /// The explicit numbers keep each member's value fixed if members are later added or reordered;
    /// the same holds for the other two enums.
    /// </summary>
    public enum CompareType
    {
        Equal = 0,
        NotEqual = 1,
        Less = 2,
        LessOrEqual = 3,
        Greater = 4,
        GreaterOrEqual = 5,
        Like = 6,
        NotLike = 7,
    }

    public enum BitwiseOperator
    {
        And = 0,
        Or = 1,
        ExclusiveOr = 2,
    }

    public enum CalculateOperator
    {
        Add = 0,
        Subtract = 1,
        Multiply = 2,
        Divide = 3,
        Modulo = 4,
    }

    /// <summary>An element that can stand in a select list.</summary>
    public interface IForSelect : ISqlStatementBuilderWithSuppression, ICloneable
    {
        /// <summary>
        /// The name the element takes in the select list, as opposed to the DataSourceAlias of a
        /// data source.
        /// </summary>
        string Alias { get; set; }

        new IForSelect Clone();
    }

    /// <summary>An element that can stand on one side of a comparison.</summary>
    public interface IForCompare : ISqlStatementBuilderWithSuppression, ICloneable
    {
    }

    /// <summary>A table, view, sub select or function in a FROM clause.</summary>
    public interface IDataSource : ISqlStatementBuilder, ICloneable
    {
        DataSourceAlias Alias { get; set; }

        new IDataSource Clone();
    }

    /// <summary>
    /// Inherits from both IForSelect and IForCompare, so a field can be used both in a select list
    /// and in a comparison.
    /// </summary>
    public interface IField : IForSelect, IForCompare
    {
        /// <summary>
        /// The source the field belongs to. After a statement is cloned, this must point to the
        /// copied source, which IDataSourceCloneHelper provides.
        /// </summary>
        IDataSource DataSource { get; }

        string Name { get; }

        bool UseBrackets { get; }

        new IField Clone();
    }

    /// <summary>An aggregate or function over fields.</summary>
    public interface IAggregat : IForSelect, IForCompare
    {
        new IAggregat Clone();
    }

    /// <summary>An element whose fields can be reached (e.g. to re-alias its data sources).</summary>
    public interface IHasInnerFields
    {
        [NotNull]
        IEnumerable<IField> InnerFields { get; }
    }

    /// <summary>
    /// Is at once a list of select elements and a builder, so a GROUP BY uses the same type as the
    /// select list.
    /// </summary>
    public interface IFieldCollection : IList<IForSelect>, ISqlStatementBuilderWithSuppression, ICloneable
    {
        new IFieldCollection Clone();
    }

    public interface IFieldValue : ISqlStatementBuilder, ICloneable
    {
        IField Field { get; set; }

        object Value { get; set; }

        new IFieldValue Clone();
    }

    public interface IFieldValueCollection : IList<IFieldValue>, ISqlStatementBuilder, ICloneable
    {
        new IFieldValueCollection Clone();
    }

    public interface ISortField : ISqlStatementBuilder, ICloneable
    {
        IForSelect Field { get; set; }

        SortOrder SortOrder { get; set; }

        new ISortField Clone();
    }

    public interface ISortFieldCollection : IList<ISortField>, ISqlStatementBuilder, ICloneable
    {
        new ISortFieldCollection Clone();
    }

    /// <summary>A condition of a WHERE, HAVING or ON clause.</summary>
    public interface ICondition : ISqlStatementBuilderWithSuppression, ICloneable
    {
    }

    /// <summary>
    /// Because it is both a list of conditions and a condition, a collection can hold other
    /// collections, so AND and OR groups nest to any depth.
    /// </summary>
    public interface IConditionCollection : IList<ICondition>, ICondition
    {
        new IConditionCollection Clone();
    }

    /// <summary>
    /// Adds no members beyond its own Clone; it differs from IOrCondition only by its type.
    /// </summary>
    public interface IAndCondition : IConditionCollection
    {
        new IAndCondition Clone();
    }

    public interface IOrCondition : IConditionCollection
    {
        new IOrCondition Clone();
    }

    public interface ICompareElement : ICondition
    {
        /// <summary>
        /// Both sides are typed object, so this interface does not limit them to IForCompare
        /// elements.
        /// </summary>
        object Value1 { get; set; }

        object Value2 { get; set; }

        CompareType CompareType { get; set; }

        new ICompareElement Clone();
    }

    public interface IInCondition : ICondition
    {
        /// <summary>
        /// Gives the field to test and its candidates, taken either from a sub select in Statement
        /// or from the Elements list.
        /// </summary>
        IField Field { get; set; }

        ISelectStatement Statement { get; set; }

        /// <summary>
        /// The property has no setter, but the returned list itself can still be changed.
        /// </summary>
        IList<object> Elements { get; }

        new IInCondition Clone();
    }

    /// <summary>
    /// Derives from IInCondition, so any code that takes an IInCondition also accepts this type.
    /// </summary>
    public interface INotInCondition : IInCondition
    {
        new INotInCondition Clone();
    }

    public interface IIsNullCondition : ICondition
    {
        IForSelect Field { get; set; }

        bool Not { get; set; }

        new IIsNullCondition Clone();
    }

    public interface IBetweenCondition : ICondition
    {
        bool Not { get; set; }

        IForCompare Field { get; set; }

        object From { get; set; }

        object To { get; set; }

        new IBetweenCondition Clone();
    }

    public interface IExistsCondition : ICondition
    {
        bool Not { get; set; }

        ISelectStatement Statement { get; set; }

        new IExistsCondition Clone();
    }

    /// <summary>
    /// A join is itself a data source, so either side can be another join, and a chain of joins
    /// forms a tree of data sources.
    /// </summary>
    public interface IJoin : IDataSource
    {
        JoinType JoinType { get; set; }

        JoinHint JoinHint { get; set; }

        IDataSource Source1 { get; set; }

        IDataSource Source2 { get; set; }

        /// <summary>
        /// Uses the same condition collection as WHERE, so the ON clause can nest AND and OR groups
        /// too.
        /// </summary>
        IConditionCollection On { get; set; }

        new IJoin Clone();
    }

    public interface IFunctionSource : IDataSource
    {
        string Owner { get; }

        string FunctionName { get; }

        IList<object> Parameters { get; }

        new IFunctionSource Clone();
    }

    public interface IPivot : IDataSource
    {
        new IPivot Clone();
    }

    public interface ICaseWhenThen : IAggregat, IHasInnerFields
    {
        new ICaseWhenThen Clone();
    }

    public interface IMax : IAggregat, IHasInnerFields
    {
        new IMax Clone();
    }

    public interface IMin : IAggregat, IHasInnerFields
    {
        new IMin Clone();
    }

    public interface IAvg : IAggregat, IHasInnerFields
    {
        new IAvg Clone();
    }

    public interface ICount : IAggregat, IHasInnerFields
    {
        bool Distinct { get; set; }

        new ICount Clone();
    }

    public interface IIsNull : IAggregat, IHasInnerFields
    {
        new IIsNull Clone();
    }

    public interface IConvert : IAggregat, IHasInnerFields
    {
        string DataType { get; set; }

        int? Length { get; set; }

        string Style { get; set; }

        new IConvert Clone();
    }

    public interface ICast : IAggregat, IHasInnerFields
    {
        string DataType { get; set; }

        new ICast Clone();
    }

    public interface IBitwise : IAggregat, IHasInnerFields
    {
        BitwiseOperator Operator { get; set; }

        new IBitwise Clone();
    }

    public interface ICalculate : IAggregat, IHasInnerFields
    {
        CalculateOperator Operator { get; set; }

        new ICalculate Clone();
    }

    public interface ICustomFunctionSingleField : IAggregat, IHasInnerFields
    {
        string FunctionName { get; set; }

        /// <summary>
        /// Typed object, unlike the IForSelect fields of the sort and select elements.
        /// </summary>
        object Field { get; set; }

        new ICustomFunctionSingleField Clone();
    }

    /// <summary>
    /// Unlike the other aggregates it does not implement IHasInnerFields; its fields can be reached
    /// only through Over.
    /// </summary>
    public interface IRowNumber : IAggregat
    {
        ISortFieldCollection Over { get; set; }

        new IRowNumber Clone();
    }

    public interface IRound : IAggregat, IHasInnerFields
    {
        int Length { get; set; }

        int? Function { get; set; }

        new IRound Clone();
    }

    public interface IExceptClause : ISqlStatementBuilder, ICloneable
    {
        ISelectStatement ExceptStatement { get; set; }

        new IExceptClause Clone();
    }

    public interface IOptionClause : ISqlStatementBuilder, ICloneable
    {
        new IOptionClause Clone();
    }

    /// <summary>Copies data sources so that the fields of a cloned statement point to the copies.</summary>
    public interface IDataSourceCloneHelper
    {
        [NotNull]
        IDataSource GetClone([NotNull] IDataSource original);
    }

    public interface ISelectStatement : IStatement
    {
        bool Distinct { get; set; }

        ITop Top { get; set; }

        IFieldCollection Fields { get; set; }

        IDataSource From { get; set; }

        IConditionCollection Where { get; set; }

        IFieldCollection GroupBy { get; set; }

        IConditionCollection Having { get; set; }

        ISortFieldCollection OrderBy { get; set; }

        IExceptClause Except { get; set; }

        IOptionClause Option { get; set; }

        /// <summary>
        /// Marked NotNull, so callers may use the result without a null check.
        /// </summary>
        [NotNull]
        ISubSelectAsTable AsTable(string owner, string alias);

        new ISelectStatement Clone();
    }

    public interface IInsertStatement : IStatement
    {
        ITable Table { get; set; }

        IFieldValueCollection FieldValues { get; set; }

        /// <summary>
        /// Carries both a field-value list and a select; the interface does not say which of the
        /// two is used when both are set.
        /// </summary>
        ISelectStatement Select { get; set; }

        new IInsertStatement Clone();
    }

    public interface IDeleteStatement : IStatement
    {
        ITable Table { get; set; }

        IConditionCollection Where { get; set; }

        new IDeleteStatement Clone();
    }
}
