using System;
using System.Text;
using System.Collections.Generic;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.Utility;

namespace Torderel.Framework.Messages
{
	/// <summary>
	/// MessageTokenProvider supports messages with <see cref="Link"/> support within message text.
	/// </summary>
	/// <remarks>
	/// In a message text the <see cref="Link"/> has to be indicated by special token and the
	/// delimiter syntax.
	/// <para/>
	/// Static members defines the token and delimiter. For usage please consult the member remarks documentation.</remarks>
	/// <example>
	/// <b><u>Usage within <see cref="Message"/>:</u></b>
	/// <para/>
	/// This message contains a link. Click <see cref="MessageTokenProvider">here($$$link(linkId, linkText)$$$)</see> to
	/// handle the link.
	/// </example>
	public sealed class MessageTokenProvider : TokenProviderBase
	{
		/// <summary>
		/// Token for <see cref="Link"/>.
		/// <para>Parameter 1: Link identification.</para>
		/// <para>Parameter 2: Text will be displayed. Example: "Click <b>here</b> to open a case."</para>
		/// </summary>
		public const string LinkToken = "link";

		/// <summary>
		/// Static fields are initialized in text order, so this would read a null
		/// ParameterSeparator if it were a field; it works only because ParameterSeparator is a
		/// const and compiled in.
		/// </summary>
		private static readonly char[] ParameterSeparatorAsCharArray = ParameterSeparator.ToCharArray();
		private const string EndDelimiter = ")$$$";
		private const string StartDelimiter = "$$$link(";
		private const string ParameterSeparator = ",";
		private const string LinkTextDelimiter = "'";

		/// <summary>
		/// Initializes a new instance of the <see cref="MessageTokenProvider"/> class.
		/// </summary>
		public MessageTokenProvider() : base(typeof(MessageTokenProvider).ToString())
		{
			// Registers ResolveLinkToken under "link" so the base class can dispatch to it.
			AddTokenFunction(LinkToken, ResolveLinkToken, false);
		}

		/// <summary>
		/// Resolves the link token.
		/// </summary>
		/// <param name="token">The token.</param>
		/// <param name="parameter">The parameter.</param>
		/// <param name="context">The context.</param>
		/// <returns>The resolved link expression, or the token if nothing can be resolved.</returns>
		[CanBeNull]
		public static string ResolveLinkToken(string token, string parameter, [CanBeNull] object context)
		{
			// With no usable parameter the token name itself comes back unchanged, for example
			// "link".
			if(string.IsNullOrEmpty(token) || string.IsNullOrWhiteSpace(parameter))
			{
				return token;
			}

			// The split limit of 2 keeps commas inside the link text: "id, a, b" yields "id" and "
			// a, b".
			string[] parameters = parameter.Split(ParameterSeparatorAsCharArray, 2);

			StringBuilder result = new StringBuilder(StartDelimiter);
			result.Append(parameters[0].Trim());
			result.Append(ParameterSeparator);
			// Without a second part the link id doubles as the text: "42" gives
			// "$$$link(42,'42')$$$".
			string linkText = GetLinkText(parameters);
			// Quotes are added only where missing, so "'here'" stays as is and "here" becomes
			// "'here'".
			if(!linkText.StartsWith(LinkTextDelimiter, StringComparison.OrdinalIgnoreCase))
			{
				linkText = LinkTextDelimiter + linkText;
			}
			if(!linkText.EndsWith(LinkTextDelimiter, StringComparison.OrdinalIgnoreCase))
			{
				linkText = linkText + LinkTextDelimiter;
			}
			result.Append(linkText);
			result.Append(EndDelimiter);

			return result.ToString();
		}

		private static string GetLinkText(IList<string> parameterList)
		{
			if (parameterList.Count <= 1)
			{
				// Split always returns at least one element, so index 0 is safe.
				return parameterList[0].Trim();
			}
			else
			{
				return parameterList[1].Trim();
			}
		}
	}
}
