using System;
using System.Collections.Generic;
using System.IO;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Utility
{
  /// <summary>
  /// Extensions for strings.
  /// </summary>
  /// <seealso cref="String" />
  public static class StringExtensions
  {
    /// <summary>
    /// Splits a string into lines using reader.Readline.
    /// </summary>
    /// <param name="input">The input.</param>
    /// <returns>All lines in string.</returns>
    [PublicApi]
    [NotNull, ItemNotNull]
    [Pure]
    public static IEnumerable<string> SplitLines([NotNull] this string input)
    {
      // ReadLine splits on \r\n, \n or \r and leaves the terminators out. A final terminator adds
      // no empty line, and an empty string gives no lines. Because the method is an iterator, the
      // reader is created only when enumeration starts and is disposed when it ends.
      using (StringReader reader = new StringReader(input))
      {
        while(true)
        {
          var line = reader.ReadLine();
          if(line == null)
          {
            break;
          }

          yield return line;
        }
      }
    }

    /// <summary>
    /// Determines whether the string contains another string using the specified StringComparison.
    /// </summary>
    /// <param name="src">The source.</param>
    /// <param name="value">The value.</param>
    /// <param name="comparison">The string comparison.</param>
    /// <returns>
    ///   <c>true</c> if the string contains another string; otherwise, <c>false</c>.
    /// </returns>
    /// <exception cref="ArgumentNullException">The <paramref name="src"/> is null.</exception>
    [PublicApi]
    [Pure]
    public static bool Contains([NotNull] this string src, [NotNull] string value, StringComparison comparison)
    {
      // Only src is checked here. A null value makes IndexOf throw instead.
      Guard.ArgumentNotNull(src, nameof(src));

      // An empty value is found at index 0, so it always gives true.
      return (src.IndexOf(value, comparison) >= 0);
    }
  }
}
