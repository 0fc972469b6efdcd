namespace Torderel.Framework.Diagnostics
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
  using Collections;
  using ObjectBuilder;
  using Properties;
  using ServiceModel;
    using Utility;

    /// <summary>
    /// Defines a text based trace formatter that uses a message template and substitutions to
    /// create an <see cref="ITraceEntry.Message"/>.   Users may override the message
    /// template using the "template" parameter.
    /// </summary>
    /// <remarks>
    /// This trace formatter makes use of an <see cref="ITokenReplacer"/> to
    /// address the source of all substitution operations.
    /// </remarks>
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Target = "Torderel.Framework.Diagnostics.TextTraceFormatter.#ctor(Torderel.Framework.Utility.ITokenReplacer,System.String,System.Collections.Generic.IDictionary`2<System.String,System.Object>)", MessageId = "1#")]
    public class TextTraceFormatter : ITraceFormatter, IKeyedObject
    {
      /// <summary>
    /// Creates and initializes an instance of the <see cref="TextTraceFormatter" />- class.
    /// It uses a <see cref="ITokenReplacer"/> to perform the substitution.
    /// </summary>
    /// <param name="tokenReplacer">An initialized instance of type <see cref="ITokenReplacer"/>.</param>
    /// <param name="key">A unique key to identify instances of this type within the object builder pipeline.</param>
    /// <param name="parameters">A collection of name/values pairs that control library operation.</param>
    [InjectionConstructor]
    public TextTraceFormatter([ServiceDependency]                                 ITokenReplacer                  tokenReplacer,
                              [Dependency(Name = "traceFormatterKey")]       [NotNull]string                      key,
                              [Dependency(Name = "traceFormatterParameters")][NotNull]IDictionary<string, object> parameters)
    {
      Guard.ArgumentNotNullOrEmptyString(key, "key");
      Guard.ArgumentNotNull(parameters, "parameters");

      this.key = key;
      Template = parameters.TryGetValue("template", out object templateValue) ? templateValue as string : null;
      this.tokenReplacer = tokenReplacer;
    }

    /// <summary>
    /// Creates and initializes an <see cref="TextTraceFormatter"/> object.
    /// </summary>
    /// <remarks>
    /// This constructor is used for unit test purposes only. The Torderel.Framework.Diagnostics.TraceManager
    /// uses another constructor.
    /// <seealso cref="TextTraceFormatter" />
    /// </remarks>
    public TextTraceFormatter([NotNull]string key, [NotNull]string template)
      : this(key, template, null)
    {
    }

    public TextTraceFormatter([NotNull]string key, [NotNull]string template, ITokenReplacer tokenReplacer)
    {
      Guard.ArgumentNotNullOrEmptyString(key, "key");
      Guard.ArgumentNotNullOrEmptyString(template, "template");

      this.key = key;
      this.tokenReplacer = tokenReplacer;
      Template  = CreateTemplate(template);
    }

    /// <summary>
    /// The message template to be processed by the TextTraceFormatter.
    /// </summary>
    /// <remarks>
    /// If an empty template is assigned, the default template is used.
    /// </remarks>
    public string Template
    {
      get { return template; }
      set { template = CreateTemplate(value); }
    }

    /// <summary>
    /// Used by framework code and not intended for customer usage.
    /// </summary>
    /// <param name="traceEntry">
    /// The <see cref="ITraceEntry"/> that contains the data to be formatted.
    /// </param>
    /// <returns>
    /// A <see cref="TextTraceFormatter.Template"/> complaint message.
    /// </returns>
    public string Format(ITraceEntry traceEntry)
    {
      return Format(template, traceEntry);
    }

    /// <summary>
    /// The key used to identify the trace formatter type for usage by object factory.
    /// </summary>
    public string Key
    {
      get { return key; }
    }

    /// <summary>
    /// Used by framework code and not intended for customer usage.
    /// Implements a text formatted message based on token replacement.
    /// </summary>
    /// <param name="formatTemplate">A trace formatter template message to process.</param>
    /// <param name="traceEntry">The <see cref="ITraceEntry"/> that contains the data to be formatted.</param>
    /// <returns>
    /// A string where the tokens in <paramref name="formatTemplate" /> have
    /// been replaced with their actual values.
    /// </returns>
    protected virtual string Format(string formatTemplate, ITraceEntry traceEntry)
    {
      if (tokenReplacer == null)
      {
        TokenReplacer.BootStrapTokenReplacer.TryReplaceTokens(formatTemplate, traceEntry, out string formattedString);
        return formattedString;
      }
      else
      {
        tokenReplacer.TryReplaceTokens(formatTemplate, traceEntry, out string formattedString);
        return formattedString;
      }
    }


    /// <summary>
    /// Used by framework code and not intended for customer usage.
    /// Creates a trace formatter template.  If no template is specified
    /// then a default template will be used.
    /// </summary>
    /// <param name="templateBase">A custom trace formatter template.</param>
    /// <returns>A <see cref="TextTraceFormatter.Template"/> containing a valid message template.</returns>
    [NotNull]
    private static string CreateTemplate([CanBeNull]string templateBase)
    {
      return !string.IsNullOrEmpty(templateBase) ? templateBase : Resources.TraceDefaultTextFormat;
    }


    /// <summary>
    /// Returns a <see cref="T:System.String"/> that represents the current
    /// <see cref="T:System.Object"/>.
    /// </summary>
    /// <returns>
    /// A <see cref="T:System.String"/> that represents the current
    /// <see cref="T:System.Object"/>.
    /// </returns>
    /// <filterpriority>2</filterpriority>
    public override string ToString()
    {
      return base.ToString() + ", " + key; 
    }

    /// <summary>
    /// The currently assigned template.
    /// </summary>
    private string template;

    /// <summary>
    /// The key status defining a unique trace formatter object.
    /// </summary>
    private readonly string key;

    /// <summary>
    /// An instance of type ITokenReplacer used for property replacement.
    /// </summary>
    private readonly ITokenReplacer tokenReplacer;

  }
}
