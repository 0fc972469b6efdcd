#region   Using Directives

using Torderel.Framework.Diagnostics;


#endregion

namespace Torderel.Framework.FilterModel {
  /// <summary>
  /// Describes a node of a filter expression.
  /// </summary>
  public interface IExpressionNode {
    /// <summary>
    /// Gets or sets the filter context.
    /// </summary>
    IFilterContext Context { get; set; }

    /// <summary>
    /// Gets the display string of the node.
    /// </summary>
    /// <returns>The display string.</returns>
    [Pure, NotNull]
    string GetDisplayString();

    /// <summary>
    /// Creates a copy of the node.
    /// </summary>
    /// <returns>The copy.</returns>
    [Pure, NotNull]
    IExpressionNode Clone();
  }

  /// <summary>
  /// Describes a bracketed expression node.
  /// </summary>
  public interface IBracketedNode : IExpressionNode {
    /// <summary>
    /// Gets or sets the bracketed expression.
    /// </summary>
    IExpressionNode Expression { get; set; }
  }

  /// <summary>
  /// Describes a constant expression node.
  /// </summary>
  public interface IConstantNode : IExpressionNode {
    /// <summary>
    /// Gets or sets the display value.
    /// </summary>
    string DisplayValue { get; set; }

    /// <summary>
    /// Gets or sets the value.
    /// </summary>
    object Value { get; set; }
  }

  /// <summary>
  /// Describes a filter expression.
  /// </summary>
  public interface IExpression {
    /// <summary>
    /// Gets or sets the filter context.
    /// </summary>
    IFilterContext Context { get; set; }

    /// <summary>
    /// Gets or sets the root node.
    /// </summary>
    IExpressionNode Root { get; set; }

    /// <summary>
    /// Creates a copy of the expression.
    /// </summary>
    /// <returns>The copy.</returns>
    [Pure]
    IExpression Clone();

    /// <summary>
    /// Sets a new root node.
    /// </summary>
    /// <param name="expression">The expression.</param>
    /// <returns>The new root node.</returns>
    IExpressionNode NewRoot(IExpressionNode expression);

    /// <summary>
    /// Sets a new root node combining two nodes by an operator.
    /// </summary>
    /// <param name="left">The left node.</param>
    /// <param name="right">The right node.</param>
    /// <param name="op">The operator.</param>
    /// <returns>The new root node.</returns>
    IExpressionNode NewRoot(IExpressionNode left, IExpressionNode right, IOperator op);
  }

  /// <summary>
  /// Creates expressions.
  /// </summary>
  public interface IExpressionFactory {
    /// <summary>
    /// Creates an expression.
    /// </summary>
    /// <returns>The expression.</returns>
    [Pure, NotNull]
    IExpression Create();
  }

  /// <summary>
  /// Creates expression nodes.
  /// </summary>
  public interface IExpressionNodeFactory {
    /// <summary>
    /// Creates an expression node of the given interface type.
    /// </summary>
    /// <param name="interfaceTypeName">Name of the interface type.</param>
    /// <returns>The expression node.</returns>
    [CanBeNull, Pure, ContractAnnotation("interfaceTypeName:null => null")]
    IExpressionNode Create(string interfaceTypeName);
  }

  /// <summary>
  /// Parses filter expressions.
  /// </summary>
  public interface IExpressionParser {
    /// <summary>
    /// Gets the parsed expression.
    /// </summary>
    IExpression Expression { get; }

    /// <summary>
    /// Gets or sets the filter context.
    /// </summary>
    IFilterContext Context { get; set; }

    /// <summary>
    /// Parses an expression.
    /// </summary>
    /// <param name="expressionScanner">The expression scanner.</param>
    /// <returns>The expression.</returns>
    [ContractAnnotation("expressionScanner:null => halt")]
    IExpression Parse(IExpressionScanner expressionScanner);
  }

  /// <summary>
  /// Scans the tokens of filter expressions.
  /// </summary>
  public interface IExpressionScanner {
    /// <summary>
    /// Gets the column number.
    /// </summary>
    int ColumnNumber { get; }

    /// <summary>
    /// Gets the line number.
    /// </summary>
    int LineNumber { get; }

    /// <summary>
    /// Gets the current token.
    /// </summary>
    [NotNull]
    IExpressionToken CurrentToken { get; }

    /// <summary>
    /// Moves to the next token.
    /// </summary>
    void GetNextToken();
  }

  /// <summary>
  /// Describes a token of a filter expression.
  /// </summary>
  public interface IExpressionToken {
    /// <summary>
    /// Gets or sets the token text.
    /// </summary>
    string TokenText { get; set; }

    /// <summary>
    /// Gets or sets the token type.
    /// </summary>
    TokenType Type { get; set; }
  }
}
