using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.FilterModel
{
    /// <summary>
    /// An operator of a filter expression (compare, logical, computation; see
    /// <see cref="OperatorBase"/>).
    /// </summary>
    public interface IOperator
    {
        string DisplayName { get; set; }

        string Name { get; set; }

        /// <summary>True for an operator taking two operands.</summary>
        bool IsBinary { get; set; }
    }

    /// <summary>
    /// A function a filter expression may call.
    /// </summary>
    public interface IFunction
    {
        string Name { get; set; }

        string DisplayName { get; set; }
    }

    /// <summary>
    /// Manages the filter contexts of an application.
    /// </summary>
    public interface IFilterManager
    {
        [NotNull]
        FilterContextCollection FilterContexts { get; }
    }

    /// <summary>
    /// The kinds of token the expression scanner produces.
    /// </summary>
    public enum TokenType
    {
        Unknown = 0,
        Identifier,
        Constant,
        String,
        Number,
        Date,
        Operator,
        OpenBracket,
        CloseBracket,
        Separator,
        Function,
        End,
    }

    /// <summary>
    /// How the input of a filter field value is supported.
    /// </summary>
    public enum InputSupportType
    {
        None = 0,
        ValueList,
        Calendar,
        Calculator,
    }

    /// <summary>
    /// Whether a filter field value must come from its value list.
    /// </summary>
    public enum ValueSelection
    {
        Free = 0,
        ValueListOnly,
    }
}
