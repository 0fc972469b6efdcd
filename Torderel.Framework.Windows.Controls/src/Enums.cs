namespace Torderel.Framework.Windows.Controls
{
    /// <summary>Where a control shows its caption.</summary>
    public enum CaptionAlignment
    {
        None,
        Left,
        Top,
        TopLeft
    }

    /// <summary>Vertical placement of a label's text.</summary>
    public enum VerticalAlignment
    {
        Top,
        Middle,
        Center,
        Bottom
    }

    /// <summary>Horizontal placement of a control's text.</summary>
    public enum Alignment
    {
        Left,
        Near,
        NearCenter,
        Center,
        MiddleLeft,
        Right,
        Far
    }

    /// <summary>How a text box formats its value.</summary>
    public enum FormatType
    {
        Std,
        Text,
        String,
        Custom
    }

    /// <summary>When a grid recalculates its summaries.</summary>
    public enum CalcFrequency
    {
        Default,
        None,
        Off,
        Always,
        Synchronous,
        Asynchronous,
        AfterCellUpdate,
        AllowUserInput,
        AsTheyClose,
        ByCellValueChange,
        EachGridFill,
        EveryCellCalculation,
        Viewport,
        WhenValueOrRowcountChanged
    }

    /// <summary>How a grid compares texts that mix letters and digits when sorting.</summary>
    public enum AlphaNumericComparisonMode
    {
        Default,
        None,
        Off,
        AlphaFirst,
        BestFitMixed,
        ComparisonAlesNil,
        Name,
        NameOrFirstNumber,
        NaturalSort,
        Remove,
        Smart,
        TorderelStandard
    }

    /// <summary>What <see cref="ExtendedGrid.PerformAutoSize(int)"/> sizes its columns by.</summary>
    public enum PerformAutoSizeType
    {
        Column,
        OnData,
        AllRows,
        Both
    }

    /// <summary>How a grid cell cuts a text that does not fit.</summary>
    public enum GridTextTrimming
    {
        None,
        Character,
        Word,
        EllipsisCharacter,
        EllipsisWord
    }

    /// <summary>What <see cref="ExtendedGrid.Print"/> prints.</summary>
    public enum GridPrintMode
    {
        AllRows,
        SelectedRows,
        PrintPreview
    }

    /// <summary>The built-in image an <see cref="ExtendedLinkLabel"/> shows.</summary>
    public enum DefaultImageType
    {
        None,
        Link,
        Attach
    }

    /// <summary>What a grid keeps when its data source changes.</summary>
    public enum DataSourceChangedOptions
    {
        None,
        ApplicationSettings
    }

    /// <summary>The look of an <see cref="ExtendedCollapsiblePanel"/>.</summary>
    public enum ExtendedCollapsiblePanelStyle
    {
        Style1,
        ExtendedElseBlack
    }

    /// <summary>Operator of an <see cref="OperatorCondition"/>.</summary>
    public enum ConditionOperator
    {
        Equal,
        NotEqual,
        LessThan,
        GreaterThan
    }
}
