/*
 * Rewrites a message template into a tagged form before the base text formatter uses it.
 * ReformatTemplate scans the template for brace tokens, keeps only those listed in TokenMaskMap,
 * and builds a header of one mask character per kept token, followed by the kept tokens, each
 * trailed by a tag marker. All literal text between tokens is dropped. Both constructors apply the
 * same rewrite, one to the template argument and the other to the Template the base class built
 * from its parameters.
 */
namespace Torderel.Framework.Diagnostics
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using System.Globalization;
  using System.Text;
  using System.Text.RegularExpressions;
  using ObjectBuilder;
  using ServiceModel;
  using Utility;

  /// <summary>
  /// Defines a trace formatter that uses a message template and substitutions to
  /// create an <see cref="ITraceEntry.Message"/>.
  /// The message template is reformatted into a tagged template at construction time.
  /// </summary>
  /// <remarks>
  /// This trace formatter makes use of an <see cref="ITokenReplacer"/> to
  /// address the source of all substitution operations.  This task is
  /// similar to <see cref="TextTraceFormatter"/> with the added behavior of
  /// prefixing the template with a tag that lists the masks of all known tokens used.
  /// </remarks>
  [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Target = "Torderel.Framework.Diagnostics.TaggedTextTraceFormatter.#ctor(Torderel.Framework.Utility.ITokenReplacer,System.String,System.Collections.Generic.IDictionary`2<System.String,System.Object>)", MessageId = "1#"),
  SuppressMessage("Microsoft.Reliability", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Text.RegularExpressions.Regex.Matches(System.String)"),
  SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Scope = "member", Target = "Torderel.Framework.Diagnostics.TaggedTextTraceFormatter.ReformatTemplate(System.String):System.String")]
  public class TaggedTextTraceFormatter : TextTraceFormatter
  {
    /// <summary>
    /// Matches a brace-enclosed name of at least two word characters, optionally split by dots,
    /// e.g. {diagnostics.level}; since \w includes digits and underscores, {x_1} matches too.
    /// </summary>
    [NotNull]
    private const string TokenExpression = @"\{\w+\.*\w+\}";
    /// <summary>
    /// The token name ends at the first of these characters found after the opening brace.
    /// </summary>
    [NotNull]
    private static readonly   char[]       TokenDelimiters = new[] {'}', '('};

    /// <summary>
    /// Gives "&lt;//" + masks + "&gt;" followed by the tagged tokens.
    /// </summary>
    [NotNull]
    private const string      TemplateFormat = @"<//{0}>{1}";
    /// <summary>
    /// Follows every kept token, separating them in the rewritten template.
    /// </summary>
    [NotNull]
    private const string      Tag            = @"<//>";

    /// <summary>
    /// Lookup ignores case, so {Diagnostics.Level} and {diagnostics.level} get the same mask; names
    /// not listed here are dropped from the template.
    /// </summary>
    [NotNull]
    private static readonly Dictionary<string, char> TokenMaskMap = new Dictionary<string, char>(StringComparer.OrdinalIgnoreCase)
      {
        {"diagnostics.timestamp",         'd'},
        {"diagnostics.timeElapsed",       'e'},
        {"diagnostics.message",           'm'},
        {"diagnostics.additionalMessage", 'a'},
        {"diagnostics.category",          'c'},
        {"diagnostics.eventId",           'i'},
        {"diagnostics.eventType",         'I'},
        {"diagnostics.level",             'l'},
        {"diagnostics.customLevel",       'L'},
        {"diagnostics.machine",           'M'},
        {"diagnostics.appDomain",         'D'},
        {"diagnostics.processId",         'p'},
        {"diagnostics.processName",       'P'},
        {"diagnostics.threadName",        'T'},
        {"diagnostics.threadId",          't'},
        {"diagnostics.activity",          'A'},
        {"diagnostics.dotNetVersion",     'V'},
        {"diagnostics.operatingSystem",   'O'},
        {"diagnostics.culture",           'C'},
        {"diagnostics.class",             'X'},
        {"diagnostics.methodName",        'y'},
        {"diagnostics.method",            'Y'},
        {"diagnostics.parameters",        'z'},
        {"diagnostics.callstack",         's'}
      };

    /// <summary>
    /// Creates and initializes an instance of the <see cref="TaggedTextTraceFormatter" />- class.
    /// </summary>
    /// <remarks>
    /// This constructor is used for unit test purposes. The <see cref="TraceManager"/>uses the
    /// injection constructor for intialization.
    /// </remarks>
    public TaggedTextTraceFormatter([NotNull]string key, [NotNull]string template, ITokenReplacer tokenReplacer)
        : base(key, ReformatTemplate(template), tokenReplacer)
    {}

    /// <summary>
    /// Creates and initializes an instance of the <see cref="TaggedTextTraceFormatter" />- class.
    /// It uses a <see cref="ITokenReplacer"/> to perform the substitution.
    /// </summary>
    /// <param name="tokenReplacer">An initialized instance of type <see cref="ITokenReplacer"/>.</param>
    /// <param name="key">A unique key to identify instances of this type within the object builder pipeline.</param>
    /// <param name="parameters">A collection of name/values pairs that control library operation.</param>
    [InjectionConstructor]
    public TaggedTextTraceFormatter([ServiceDependency] ITokenReplacer tokenReplacer,
                                    [Dependency(Name = "traceFormatterKey")][NotNull]string                              key,
                                    [Dependency(Name = "traceFormatterParameters")][NotNull]IDictionary<string, object> parameters)
      : base(tokenReplacer, key, parameters)
    {
      // Runs after the base constructor has filled Template from the parameters, so the rewrite
      // works on that value.
      Template = ReformatTemplate(Template);
    }

    /// <summary>
    /// Aggregates the masks of all known tokens of the template into a leading tag
    /// and appends each known token followed by a tag marker.
    /// </summary>
    /// <param name="template">The <see cref="TextTraceFormatter.Template" /> to reformat.</param>
    /// <returns>A reformatted <see cref="TextTraceFormatter.Template" />.</returns>
    [NotNull]
    [Pure]
    private static string ReformatTemplate([NotNull]string template)
    {
      var   tokenRe      = new Regex(TokenExpression);
      var   sb           = new StringBuilder();
      var   newTemplate  = new StringBuilder();

      foreach (Match m in tokenRe.Matches(template))
      {
        // Searching from index 1 skips the opening brace; for "{diagnostics.level}" the closing
        // brace is at 18, so the substring below is "diagnostics.level".
        int i = m.Value.IndexOfAny(TokenDelimiters, 1);       // Don't forget the '{'-

        string token = m.Value.Substring(1, i - 1);

        // Unknown tokens add neither a mask nor a tagged token.
        if (TokenMaskMap.ContainsKey(token))
        {
          newTemplate.Append(TokenMaskMap[token]);
          sb.Append(m.Value);
          sb.Append(Tag);
        }
      }

      // E.g. "At {diagnostics.timestamp}: {diagnostics.message} {foo.bar}" becomes
      // "<//dm>{diagnostics.timestamp}<//>{diagnostics.message}<//>"; a token used twice adds its
      // mask twice.
      return string.Format(CultureInfo.InvariantCulture, TemplateFormat, newTemplate, sb);
    }
  }
}
