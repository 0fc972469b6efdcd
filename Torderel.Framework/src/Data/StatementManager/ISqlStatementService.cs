using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Data.StatementManager
{
    /// <summary>
    /// Defines the interface of a service which supports the creation of several SQL elements such as <see cref="ISelectStatement">SELECT statement</see>, <see cref="IDeleteStatement">DELETE statement</see>, <see cref="IInsertStatement">INSERT statement</see>, <see cref="IUpdateStatement">UPDATE statement</see>.
    /// </summary>
    public interface ISqlStatementService
    {
        /// <summary>
        /// Creates a SELECT SQL statement.
        /// </summary>
        /// <returns>An empty <see cref="ISelectStatement"/> object.</returns>
        [NotNull]
        ISelectStatement CreateSelectStatement();

        /// <summary>
        /// Creates a union with begin an end.
        /// </summary>
        /// <param name="statement1">The first statement.</param>
        /// <param name="statement2">The second statement.</param>
        /// <returns>The union.</returns>
        [NotNull]
        IUnion CreateUnion(ISelectStatement statement1, ISelectStatement statement2);

        /// <summary>
        /// Creates the union.
        /// </summary>
        /// <returns>IUnion.</returns>
        [NotNull]
        IUnion CreateUnion();

        /// <summary>
        /// Creates an INSERT SQL statement.
        /// </summary>
        /// <returns>An empty <see cref="IInsertStatement"/> object.</returns>
        [NotNull]
        IInsertStatement CreateInsertStatement();

        /// <summary>
        /// Creates an UPDATE SQL statement.
        /// </summary>
        /// <returns>An empty <see cref="IUpdateStatement"/> object.</returns>
        [NotNull]
        IUpdateStatement CreateUpdateStatement();

        /// <summary>
        /// Creates a DELETE SQL statement.
        /// </summary>
        /// <returns>An empty <see cref="IDeleteStatement"/> object.</returns>
        [NotNull]
        IDeleteStatement CreateDeleteStatement();

        /// <summary>
        /// Creates a <see cref="ISelectStatement">SELECT statement</see> table.
        /// </summary>
        /// <param name="table">The table name.</param>
        /// <param name="alias">The table alias.</param>
        /// <returns>The table object for use in <see cref="ISelectStatement.From"></see>.</returns>
        [NotNull]
        ITable CreateTable(string table, string alias);

        /// <summary>
        /// Creates a <see cref="ISelectStatement">SELECT statement</see> table.
        /// </summary>
        /// <param name="owner">The table owner.</param>
        /// <param name="table">The table name.</param>
        /// <param name="alias">The table alias.</param>
        /// <returns>The table object for use in <see cref="ISelectStatement.From"></see>.</returns>
        [NotNull]
        ITable CreateTable(string owner, string table, string alias);

        /// <summary>
        /// Creates a <see cref="ISelectStatement">SELECT statement</see> table.
        /// </summary>
        /// <param name="table">The table name.</param>
        /// <param name="alias">The table alias.</param>
        /// <param name="useBrackets">if set to <c>true</c> the table name wil be included in brackets.</param>
        /// <returns>The table object for use in <see cref="ISelectStatement.From"></see>.</returns>
        [NotNull]
        ITable CreateTable(string table, string alias, bool useBrackets);

        /// <summary>
        /// Creates a <see cref="ISelectStatement">SELECT statement</see> table.
        /// </summary>
        /// <param name="owner">The table owner.</param>
        /// <param name="table">The table name.</param>
        /// <param name="alias">The table alias.</param>
        /// <param name="useBrackets">if set to <c>true</c> the table name wil be included in brackets.</param>
        /// <returns>The table object for use in <see cref="ISelectStatement.From"></see>.</returns>
        [NotNull]
        ITable CreateTable(string owner, string table, string alias, bool useBrackets);

        /// <summary>
        /// Creates a join between two <see cref="ISelectStatement">SELECT statement</see> sources.
        /// </summary>
        /// <param name="joinType">Type of the join.</param>
        /// <param name="source1">The source1.</param>
        /// <param name="source2">The source2.</param>
        /// <returns>The join object for use in <see cref="ISelectStatement.From"></see>.</returns>
        [NotNull]
        IJoin CreateJoin(JoinType joinType, IDataSource source1, IDataSource source2);

        /// <summary>
        /// Creates a function source.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="functionName">Name of the function.</param>
        /// <param name="alias">The alias.</param>
        /// <returns>IFunctionSource.</returns>
        [NotNull]
        IFunctionSource CreateFunctionSource(string owner, string functionName, string alias);

        /// <summary>
        /// Creates a function source.
        /// </summary>
        /// <param name="functionName">Name of the function.</param>
        /// <param name="alias">The alias.</param>
        /// <returns>IFunctionSource.</returns>
        [NotNull]
        IFunctionSource CreateFunctionSource(string functionName, string alias);

        /// <summary>
        /// Creates a pivot.
        /// </summary>
        /// <returns>IPivot.</returns>
        [NotNull]
        IPivot CreatePivot();

        /// <summary>
        /// Creates a value field.
        /// </summary>
        /// <param name="valueField">The value field.</param>
        /// <param name="alias">The alias.</param>
        /// <returns>IValueField.</returns>
        [NotNull]
        IValueField CreateValueField(string valueField, string alias);

        /// <summary>
        /// Creates a tab specific <see cref="ISelectStatement">SQL statement</see> field.
        /// </summary>
        /// <param name="dataSource">
        /// The data source of the <see cref="ISelectStatement">SQL statement's</see> source the field is part of.
        /// </param>
        /// <param name="sqlField">Name of the corresponding data source field or SQL statement (usually this was given to the datasource).</param>
        /// <returns>The field object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        IField CreateField(IDataSource dataSource, string sqlField, string alias);

        /// <summary>
        /// Creates a tab specific <see cref="ISelectStatement">SQL statement</see> field.
        /// </summary>
        /// <param name="dataSource">
        /// The data source of the <see cref="ISelectStatement">SQL statement's</see> source the field is part of.
        /// </param>
        /// <param name="sqlField">Name of the corresponding data source field or SQL statement (usually this was given to the datasource).</param>
        /// <param name="useBrackets">
        /// If set to <c>true</c> the <paramref name="sqlField"/> will be included in brackets in the resulting SQL statement.
        /// </param>
        /// <returns>The field object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        IField CreateField(IDataSource dataSource, string sqlField, string alias, bool useBrackets);

        /// <summary>
        /// Creates a field value object for use in <see cref="ISelectStatement">SQL statements</see>.
        /// </summary>
        [NotNull]
        IFieldValue CreateFieldValue(IField field, object value);
        /// <summary>
        /// Creates a field collection.
        /// </summary>
        /// <returns>The created field colection.</returns>
        [NotNull]
        IFieldCollection CreateFieldCollection();

        /// <summary>
        /// Creates a sort field collection.
        /// </summary>
        /// <returns>The created sort field colection.</returns>
        [NotNull]
        ISortFieldCollection CreateSortFieldCollection();

        /// <summary>
        /// Creates the sort field.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="sortOrder">The sort order.</param>
        /// <returns>ISortField.</returns>
        [NotNull]
        ISortField CreateSortField(IForSelect field, SortOrder sortOrder);

        /// <summary>
        /// Creates a CASE WHEN THEN aggregat.
        /// </summary>
        /// <param name="field">The field to check.</param>
        /// <param name="when">The search value.</param>
        /// <param name="then">The return value on match.</param>
        /// <param name="otherwise">The return value on no match.</param>
        /// <returns>A <see cref="ICaseWhenThen">CASE WHEN THEN aggregat</see> object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        ICaseWhenThen CreateCaseWhenThenAggregat(object field, object when, object then, object otherwise);

        /// <summary>
        /// Creates a MAX aggregat.
        /// </summary>
        /// <param name="selectedField">The selected field.</param>
        /// <returns>The <see cref="IMax">MAX aggregat</see> object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        IMax CreateMaxAggregat(object selectedField);

        /// <summary>
        /// Creates a MIN aggregat.
        /// </summary>
        /// <param name="selectedField">The selected field.</param>
        /// <returns>The <see cref="IMin">MIN aggregat</see> object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        IMin CreateMinAggregat(object selectedField);

        /// <summary>
        /// Creates a AVG aggregat.
        /// </summary>
        /// <param name="selectedField">The selected field.</param>
        /// <returns>The <see cref="IAvg">AVG aggregat</see> object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        IAvg CreateAvgAggregat(object selectedField);

        /// <summary>
        /// Creates a SUM aggregat.
        /// </summary>
        /// <param name="selectedField">The selected field.</param>
        /// <returns>The <see cref="ISum">SUM aggregat</see> object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        ISum CreateSumAggregat(object selectedField);

        /// <summary>
        /// Creates an ISNULL() aggregat.
        /// </summary>
        /// <param name="checkExpression">The check expression.</param>
        /// <param name="replacementValue">The value to be returned in case the <paramref name="checkExpression">expression</paramref> is <see cref="DBNull.Value"/>.</param>
        /// <returns>The <see cref="IIsNull">ISNULL() aggregat</see> object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        IIsNull CreateIsNullAggregat(IForSelect checkExpression, string replacementValue);

        /// <summary>
        /// Creates an ISNULL() aggregat.
        /// </summary>
        /// <param name="checkExpression">The check expression.</param>
        /// <param name="replacementValue">The replacement value.</param>
        /// <returns><see cref="IIsNull"/>.</returns>
        [NotNull]
        IIsNull CreateIsNullAggregat(IForSelect checkExpression, IForSelect replacementValue);

        /// <summary>
        /// Creates a COUNT aggregat.
        /// </summary>
        /// <param name="selectedField">The selected field.</param>
        /// <returns>The <see cref="ICount">COUNT aggregat</see> object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        ICount CreateCountAggregat(IField selectedField);

        /// <summary>
        /// Creates a COUNT aggregat.
        /// </summary>
        /// <param name="selectedField">The selected field.</param>
        /// <param name="distinct">
        /// If set to <c>true</c> only distinct values inside the field will be counted.
        /// </param>
        /// <returns>The <see cref="ICount">COUNT aggregat</see> object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        ICount CreateCountAggregat(IField selectedField, bool distinct);

        /// <summary>
        /// Creates a COUNT(*) aggregat.
        /// </summary>
        /// <returns>The <see cref="ICount">COUNT aggregat</see> object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        ICount CreateCountAllAggregat();

        /// <summary>
        /// Creates an CONVERT aggregat.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="length">The length.</param>
        /// <param name="expression">The expression.</param>
        /// <param name="style">The style.</param>
        /// <returns>The <see cref="IConvert">CONVERT aggregat</see> object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        IConvert CreateConvertAggregat(string dataType, int length, IForSelect expression, string style);

        /// <summary>
        /// Creates an CONVERT aggregat.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="expression">The expression.</param>
        /// <returns>The <see cref="IConvert">CONVERT aggregat</see> object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        IConvert CreateConvertAggregat(string dataType, IForSelect expression);

        /// <summary>
        /// Creates an CONVERT aggregat.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="length">The length.</param>
        /// <param name="expression">The expression.</param>
        /// <returns>The <see cref="IConvert">CONVERT aggregat</see> object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        IConvert CreateConvertAggregat(string dataType, int length, IForSelect expression);

        /// <summary>
        /// Creates an CONVERT aggregat.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="expression">The expression.</param>
        /// <param name="style">The style.</param>
        /// <returns>The <see cref="IConvert">CONVERT aggregat</see> object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        IConvert CreateConvertAggregat(string dataType, IForSelect expression, string style);

        /// <summary>
        /// Creates a BITWISE OPERATOR aggregat.
        /// </summary>
        /// <param name="field1">The field1.</param>
        /// <param name="field2">The field2.</param>
        /// <param name="op">The op.</param>
        /// <returns>The <see cref="IBitwise">BITWISE OPERATOR aggregat</see> object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        IBitwise CreateBitwiseOperatorAggregat(object field1, object field2, BitwiseOperator op);

        /// <summary>
        /// Creates a CALCULATE aggregat.
        /// </summary>
        /// <param name="field1">The first selected field.</param>
        /// <param name="op">The operator for the mathematical operation.</param>
        /// <param name="field2">The second selected field.</param>
        /// <returns>The <see cref="ICalculate">CALCULATE aggregat</see> object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        ICalculate CreateCalculateAggregat(object field1, CalculateOperator op, object field2);

        /// <summary>
        /// Creates a custom function aggregat (user defined function in SelectStatement which must not be added to UDF controller).
        /// </summary>
        /// <remarks>
        /// Mandatory to called <see cref="IAggregat.UseBeforeBeingUsed"/> directly after creation of CustomFunctionSingleField.
        /// </remarks>
        /// <returns>The <see cref="ICustomFunctionSingleField">CustomFunctionSingleField aggregat</see> object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        ICustomFunctionSingleField CreateCustomFunctionSingleField();

        /// <summary>
        /// Creates a custom function aggregat (user defined function in SelectStatement which must not be added to UDF controller).
        /// </summary>
        /// <param name="functionName">Name of the user defined function like defined in database.</param>
        /// <param name="field">The field which must be given as parameter to the function.</param>
        /// <remarks>
        /// Mandatory to called <see cref="IAggregat.UseBeforeBeingUsed"/> directly after creation of CustomFunctionSingleField.
        /// </remarks>
        /// <returns>The <see cref="ICustomFunctionSingleField">CustomFunctionSingleField aggregat</see> object for use in <see cref="ISelectStatement.SelectedFields"></see>.</returns>
        [NotNull]
        ICustomFunctionSingleField CreateCustomFunctionSingleField(string functionName, object field);

        /// <summary>
        /// Creates an CAST aggregat.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="dataType">Type of the data.</param>
        [NotNull]
        ICast CreateCastAggregat(IForSelect expression, string dataType);

        /// <summary>
        /// Creates A CAST aggregat.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="dataType">Type of the data.</param>
        /// <returns><see cref="ICast"/>.</returns>
        [NotNull]
        ICast CreateCastAggregat(IAggregat expression, string dataType);

        /// <summary>
        /// Creates a ROW_NUMBER() aggregat.
        /// </summary>
        /// <param name="over">The ORDER BY part.</param>
        /// <param name="alias">Alias for the ROW_NUMBER() Field.</param>
        /// <returns>IRowNumber.</returns>
        [NotNull]
        IRowNumber CreateRowNumber(ISortFieldCollection over, string alias);

        /// <summary>
        /// Creates a ROUND() aggregat.
        /// </summary>
        /// <param name="numericExpression">The numeric expression.</param>
        /// <param name="length">The length.</param>
        /// <param name="function">The function.</param>
        [NotNull]
        IRound CreateRoundAggregat(IForSelect numericExpression, int length, int? function);

        /// <summary>
        /// Creates the condition collection.
        /// </summary>
        /// <returns>IConditionCollection.</returns>
        [NotNull]
        IConditionCollection CreateConditionCollection();

        /// <summary>
        /// Creates an OR condition.
        /// </summary>
        /// <returns>An empty <see cref="IOrCondition">OR condition</see>.</returns>
        [NotNull]
        IOrCondition CreateOrCondition();

        /// <summary>
        /// Creates an AND condition.
        /// </summary>
        /// <returns>An empty <see cref="IAndCondition">AND condition</see>.</returns>
        [NotNull]
        IAndCondition CreateAndCondition();

        /// <summary>
        /// Creates an NOT IN condition based on a sub-select.
        /// </summary>
        /// <returns>An empty <see cref="INotInCondition">NOT IN condition</see>.</returns>
        [NotNull]
        INotInCondition CreateNotInCondition(IField field, ISelectStatement statement);

        /// <summary>
        /// Creates an NOT IN condition based on an enumeration.
        /// </summary>
        /// <returns> A filled <see cref="INotInCondition">NOT IN condition</see>.</returns>
        [NotNull]
        INotInCondition CreateNotInCondition(IField field, IEnumerable<object> elements);

        /// <summary>
        /// Creates an IN condition based on a sub-select.
        /// </summary>
        /// <returns>An empty <see cref="IInCondition">IN condition</see>.</returns>
        [NotNull]
        IInCondition CreateInCondition(IField field, ISelectStatement statement);

        /// <summary>
        /// Creates an IN condition based on an enumeration.
        /// </summary>
        /// <returns>A filled <see cref="IInCondition">IN condition</see>.</returns>
        [NotNull]
        IInCondition CreateInCondition(IField field, IEnumerable<object> elements);

        /// <summary>
        /// Creates a compare object for use in a statement's condition.
        /// </summary>
        /// <param name="value1">The first value.</param>
        /// <param name="value2">The second value.</param>
        /// <param name="compareType">Type of the compare.</param>
        /// <returns>The compare object for use in a statement's condition.</returns>
        [NotNull]
        ICompareElement CreateCompareElement(object value1, object value2, CompareType compareType);

        /// <summary>
        /// Creates an IS [NOT] NULL condition.
        /// </summary>
        /// <returns>IIsNullCondition.</returns>
        [NotNull]
        IIsNullCondition CreateIsNullCondition(IForSelect field, bool not);

        /// <summary>
        /// Creates an BETWEEN or a NOT BETWEEN condition.
        /// </summary>
        /// <returns>IBetweenCondition.</returns>
        [NotNull]
        IBetweenCondition CreateBetweenCondition(bool not, IForCompare field, object from, object to);

        /// <summary>
        /// Creates a EXISTS condition..
        /// </summary>
        /// <returns><see cref="IExistsCondition"/>.</returns>
        [NotNull]
        IExistsCondition CreateExistsCondition(ISelectStatement statement);

        /// <summary>
        /// Creates a NOT EXISTS condition..
        /// </summary>
        /// <returns><see cref="IExistsCondition"/>.</returns>
        [NotNull]
        IExistsCondition CreateNotExistsCondition(ISelectStatement statement);

        /// <summary>
        /// Creates a except clause for use in a statement.
        /// </summary>
        /// <param name="exceptStatement">The statement to except form the result set.</param>
        /// <returns>IExceptClause.</returns>
        [NotNull]
        IExceptClause CreateExceptClause(ISelectStatement exceptStatement);

        /// <summary>
        /// Creates an option cluase for use in a statement.
        /// </summary>
        /// <returns><see cref="IOptionClause"/>.</returns>
        [NotNull]
        IOptionClause CreateOptionClause();

        /// <summary>
        /// Returns a SQL <c>string</c> representation of the given object value.
        /// </summary>
        /// <param name="value">The value to return as <c>string</c>.</param>
        /// <returns>Returns a <c>string</c> representation of the given type object value.</returns>
        string ForStatement(object value);

        /// <summary>
        /// Creates the data source clone helper.
        /// </summary>
        /// <returns>IDataSourceCloneHelper.</returns>
        [NotNull]
        IDataSourceCloneHelper CreateDataSourceCloneHelper();

        /// <summary>
        /// Clones the beautified.
        /// </summary>
        /// <param name="baseStatement">The base statement.</param>
        /// <returns>The cloned statement.</returns>
        [NotNull]
        ISelectStatement CloneBeautified(ISelectStatement baseStatement);

        /// <summary>
        /// Creates a standard statement builder.
        /// </summary>
        /// <param name="what">The what.</param>
        /// <param name="commandParameters">The command parameters.</param>
        /// <param name="beautify">If set to <c>true</c>, the generated code will be well formed and indented.</param>
        /// <returns>The created statement builder.</returns>
        [NotNull]
        IStatementBuilder CreateStandardStatementBuilder(WhatToBuild what, SqlParameterCollection commandParameters, bool beautify);

        /// <summary>
        /// Escapes string values in a way that all invalid characters are properly read as an Unicode character.
        /// </summary>
        /// <param name="valueToEscape">The value that needs to be escaped.</param>
        /// <returns>The escaped string.</returns>
        [ContractAnnotation("valueToEscape:null => null")]
        string SqlEscapeString(string valueToEscape);

        /// <summary>
        /// Fors the select.
        /// </summary>
        /// <param name="statementElement">The statement element.</param>
        /// <param name="alias">The alias.</param>
        /// <returns>IForSelect.</returns>
        [NotNull]
        IForSelect ForSelect<T>(T statementElement, string alias) where T : ICloneable, ISqlStatementBuilder;
    }
}
