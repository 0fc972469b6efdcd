#region   Using Directives

using System.Collections.Generic;
using Torderel.Framework.Diagnostics;


#endregion

namespace Torderel.Framework.Extenders {
  /// <summary>
  /// Describes an extender.
  /// </summary>
  public interface IExtender {
    /// <summary>
    /// Determines whether the extender can extend the given object.
    /// </summary>
    /// <param name="extendee">The object to extend.</param>
    /// <param name="extenderContext">The extender context.</param>
    /// <returns><c>true</c> if the object can be extended; otherwise, <c>false</c>.</returns>
    bool CanExtend(object extendee, IExtenderContext extenderContext);

    /// <summary>
    /// Gets or sets a value indicating whether the extender is active.
    /// </summary>
    bool IsActive { get; set; }
  }

  /// <summary>
  /// Describes an object that can be extended by extenders.
  /// </summary>
  public interface IExtendable {
    /// <summary>
    /// Adds an extender.
    /// </summary>
    /// <param name="extender">The extender.</param>
    void AddExtender(IExtender extender);

    /// <summary>
    /// Removes an extender.
    /// </summary>
    /// <param name="extender">The extender.</param>
    void RemoveExtender(IExtender extender);

    /// <summary>
    /// Removes all extenders.
    /// </summary>
    void RemoveAllExtenders();

    /// <summary>
    /// Gets the active extenders of the given type.
    /// </summary>
    /// <typeparam name="TExtender">The type of the extenders.</typeparam>
    /// <returns>The active extenders.</returns>
    IEnumerable<TExtender> GetActiveExtenders<TExtender>() where TExtender : class, IExtender;

    /// <summary>
    /// Gets the extenders.
    /// </summary>
    [NotNull]
    ICollection<IExtender> Extenders { get; }
  }

  /// <summary>
  /// Describes the context in which extenders are applied.
  /// </summary>
  public interface IExtenderContext {
    /// <summary>
    /// Creates a copy of the context.
    /// </summary>
    /// <returns>The copy.</returns>
    [NotNull]
    IExtenderContext Clone();

    /// <summary>
    /// Gets the context items of the given type.
    /// </summary>
    /// <typeparam name="TContextItem">The type of the context items.</typeparam>
    /// <returns>The context items.</returns>
    IEnumerable<TContextItem> GetContextItems<TContextItem>() where TContextItem : class, IExtenderContextItem;

    /// <summary>
    /// Pushes a context item.
    /// </summary>
    /// <param name="contextItem">The context item.</param>
    void Push([CanBeNull] IExtenderContextItem contextItem);

    /// <summary>
    /// Removes and returns the top context item.
    /// </summary>
    /// <returns>The context item.</returns>
    [CanBeNull]
    IExtenderContextItem Pop();

    /// <summary>
    /// Returns the top context item without removing it.
    /// </summary>
    /// <returns>The context item.</returns>
    [CanBeNull]
    IExtenderContextItem Peek();
  }

  /// <summary>
  /// Describes an extender converting values.
  /// </summary>
  public interface IConversionExtender : IExtender {
    /// <summary>
    /// Determines whether the value can be converted from.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="context">The extender context.</param>
    /// <returns><c>true</c> if the value can be converted; otherwise, <c>false</c>.</returns>
    bool CanConvertFrom(object value, IExtenderContext context);

    /// <summary>
    /// Determines whether the value can be converted to.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="context">The extender context.</param>
    /// <returns><c>true</c> if the value can be converted; otherwise, <c>false</c>.</returns>
    bool CanConvertTo(object value, IExtenderContext context);

    /// <summary>
    /// Converts the value from.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="context">The extender context.</param>
    /// <returns>The converted value.</returns>
    object ConvertFrom(object value, IExtenderContext context);

    /// <summary>
    /// Converts the value to.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="context">The extender context.</param>
    /// <returns>The converted value.</returns>
    object ConvertTo(object value, IExtenderContext context);
  }

  /// <summary>
  /// Describes an extender providing the active nation.
  /// </summary>
  public interface INationExtender : IExtender {
    /// <summary>
    /// Gets the active nation.
    /// </summary>
    /// <param name="extenderContext">The extender context.</param>
    /// <returns>The active nation.</returns>
    string GetActiveNation(IExtenderContext extenderContext);
  }
}
