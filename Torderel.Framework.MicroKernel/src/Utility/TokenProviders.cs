using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Torderel.Framework.Collections;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;

namespace Torderel.Framework.Utility
{
	/// <summary>
	/// Resolves one token: <paramref name="token"/> is its name, <paramref name="parameter"/> the
	/// text in its parentheses (empty when it has none), <paramref name="context"/> the object the
	/// caller passed on.
	/// </summary>
	[CanBeNull]
	public delegate string TokenResolver([NotNull] string token, [CanBeNull] string parameter, [CanBeNull] object context);

	/// <summary>
	/// Replaces tokens (<c>{name}</c> or <c>{name(parameter)}</c>) in strings by the values the
	/// registered token providers resolve for them.
	/// </summary>
	public interface ITokenReplacer
	{
		[NotNull]
		ReadOnlyDictionary<string, ITokenProvider> TokenProviders { get; }

		[NotNull]
		ReadOnlyDictionary<string, IToken> Tokens { get; }

		[NotNull]
		ITokenProvider AddNewTokenProvider([NotNull] string key, [NotNull] Type providerType);

		[NotNull]
		ITokenProvider AddNewTokenProvider([NotNull] string key, [NotNull] string typeKeyRef);

		void AddTokenProvider([NotNull] string key, [NotNull] ITokenProvider tokenProvider);

		void RemoveTokenProvider([NotNull] string key);

		void ClearCache();

		[Pure]
		bool ContainsToken([NotNull] string valueToCheck);

		string ReplaceTokens([CanBeNull] string tokensToReplace, [CanBeNull] object tokenProviderContext);

		string ReplaceTokens([CanBeNull] string tokensToReplace, [CanBeNull] object tokenProviderContext, [NotNull] ITokenProvider provider);

		bool TryReplaceTokens([CanBeNull] string tokensToReplace, [CanBeNull] object tokenProviderContext, out string resolvedString);

		bool TryReplaceTokens([CanBeNull] string tokensToReplace, [CanBeNull] object tokenProviderContext, [NotNull] ITokenProvider provider, out string resolvedString);

		void Dispose();
	}

	/// <summary>
	/// A set of tokens resolved by one provider.
	/// </summary>
	public interface ITokenProvider
	{
		[NotNull]
		string Key { get; }

		/// <summary>
		/// The type the resolvers expect as context; <see langword="null"/> takes any context.
		/// </summary>
		[CanBeNull]
		Type ContextType { get; }

		[NotNull]
		IDictionary<string, IToken> Tokens { get; }

		/// <summary>
		/// Whether <paramref name="context"/> is a context the provider can resolve its tokens for.
		/// </summary>
		bool CheckContextType([CanBeNull] object context);
	}

	/// <summary>
	/// One token of a provider.
	/// </summary>
	public interface IToken
	{
		[NotNull]
		string Key { get; }

		[NotNull]
		ITokenProvider TokenProvider { get; }

		[NotNull]
		TokenResolver TokenResolver { get; }

		/// <summary>
		/// Whether the token takes a parameter (<c>{name(parameter)}</c>).
		/// </summary>
		bool IsFunction { get; }

		/// <summary>
		/// Whether the value does not change for the same context, so it may be kept.
		/// </summary>
		bool IsCacheable { get; }
	}

	/// <summary>
	/// Base class of token providers: the subclass registers its tokens with
	/// <see cref="AddToken(string, TokenResolver, bool)"/> in its constructor.
	/// </summary>
	public abstract class TokenProviderBase : ITokenProvider
	{
		private readonly string key;
		private readonly Dictionary<string, IToken> tokens = new Dictionary<string, IToken>();

		protected TokenProviderBase([NotNull] string key)
		{
			Guard.ArgumentNotNullOrEmptyString(key, nameof(key));
			this.key = key;
		}

		public string Key
		{
			get { return key; }
		}

		public virtual Type ContextType
		{
			get { return null; }
		}

		public IDictionary<string, IToken> Tokens
		{
			get { return tokens; }
		}

		public virtual bool CheckContextType(object context)
		{
			Type contextType = ContextType;
			return contextType == null || contextType.IsInstanceOfType(context);
		}

		/// <summary>
		/// The value stored under the key <paramref name="parameter"/> (as text); empty when there
		/// is none.
		/// </summary>
		[NotNull]
		public static string KeyValueTokenHelper([CanBeNull] string parameter, [CanBeNull] IDictionary<string, object> values)
		{
			object value;
			if (values == null || string.IsNullOrEmpty(parameter) || !values.TryGetValue(parameter.Trim(), out value) || value == null)
				return string.Empty;
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// All entries as <c>key=value</c>, separated by <paramref name="parameter"/> (a line break
		/// when empty).
		/// </summary>
		[NotNull]
		public static string DictionaryTokenHelper([CanBeNull] string parameter, [CanBeNull] IDictionary<string, object> values)
		{
			if (values == null || values.Count == 0)
				return string.Empty;
			string separator = string.IsNullOrEmpty(parameter) ? System.Environment.NewLine : parameter;
			return string.Join(separator, values.Select(kvp => kvp.Key + "=" + Convert.ToString(kvp.Value, CultureInfo.InvariantCulture)).ToArray());
		}

		protected void AddToken([NotNull] string tokenKey, [NotNull] TokenResolver resolver)
		{
			AddToken(tokenKey, resolver, true);
		}

		protected void AddToken([NotNull] string tokenKey, [NotNull] TokenResolver resolver, bool cacheable)
		{
			Add(tokenKey, resolver, false, cacheable);
		}

		protected void AddTokenFunction([NotNull] string tokenKey, [NotNull] TokenResolver resolver)
		{
			AddTokenFunction(tokenKey, resolver, true);
		}

		protected void AddTokenFunction([NotNull] string tokenKey, [NotNull] TokenResolver resolver, bool cacheable)
		{
			Add(tokenKey, resolver, true, cacheable);
		}

		protected void RemoveToken([NotNull] string tokenKey)
		{
			tokens.Remove(tokenKey);
		}

		private void Add(string tokenKey, TokenResolver resolver, bool isFunction, bool cacheable)
		{
			Guard.ArgumentNotNullOrEmptyString(tokenKey, nameof(tokenKey));
			Guard.ArgumentNotNull(resolver, nameof(resolver));
			tokens[tokenKey] = new Token(tokenKey, this, resolver, isFunction, cacheable);
		}

		private sealed class Token : IToken
		{
			public Token(string key, ITokenProvider provider, TokenResolver resolver, bool isFunction, bool cacheable)
			{
				Key = key;
				TokenProvider = provider;
				TokenResolver = resolver;
				IsFunction = isFunction;
				IsCacheable = cacheable;
			}

			public string Key { get; }

			public ITokenProvider TokenProvider { get; }

			public TokenResolver TokenResolver { get; }

			public bool IsFunction { get; }

			public bool IsCacheable { get; }
		}
	}

	/// <summary>
	/// A token provider whose tokens are resolved for a context of type <typeparamref name="TContext"/>.
	/// </summary>
	public abstract class TokenProviderBase<TContext> : TokenProviderBase
	{
		protected TokenProviderBase([NotNull] string key)
			: base(key)
		{
		}

		public override Type ContextType
		{
			get { return typeof(TContext); }
		}
	}

	/// <summary>
	/// The values of the environment tokens.
	/// </summary>
	public static class EnvironmentTokens
	{
		/// <summary>
		/// The version of the framework (the MicroKernel assembly).
		/// </summary>
		[NotNull]
		public static string SolveriaVersionString
		{
			get { return "MicroKernel " + MicroKernelVersion.FileVersion; }
		}

		/// <summary>
		/// The version of the runtime.
		/// </summary>
		[NotNull]
		public static string DotNetVersionString
		{
			get { return ".NET " + System.Environment.Version; }
		}
	}

	/// <summary>
	/// Tokens of the environment: <c>{environment.machineName}</c>, <c>{environment.userName}</c>,
	/// <c>{environment.userDomainName}</c>, <c>{environment.applicationPath}</c>,
	/// <c>{environment.currentDirectory}</c>, <c>{environment.variable(NAME)}</c> and
	/// <c>{environment.specialFolder(FOLDER)}</c>.
	/// </summary>
	public sealed class EnvironmentTokenProvider : TokenProviderBase
	{
		public EnvironmentTokenProvider()
			: base(typeof(EnvironmentTokenProvider).FullName)
		{
			AddToken("environment.machineName", (t, p, c) => System.Environment.MachineName);
			AddToken("environment.userName", (t, p, c) => System.Environment.UserName);
			AddToken("environment.userDomainName", (t, p, c) => System.Environment.UserDomainName);
			AddToken("environment.applicationPath", (t, p, c) => AppDomain.CurrentDomain.BaseDirectory);
			AddToken("environment.currentDirectory", (t, p, c) => System.Environment.CurrentDirectory, false);
			AddToken("environment.solveriaVersion", (t, p, c) => EnvironmentTokens.SolveriaVersionString);
			AddToken("environment.dotNetVersion", (t, p, c) => EnvironmentTokens.DotNetVersionString);
			AddTokenFunction("environment.variable", (t, p, c) => System.Environment.GetEnvironmentVariable(p ?? string.Empty) ?? string.Empty, false);
			AddTokenFunction("environment.specialFolder", ResolveSpecialFolder);
		}

		private static string ResolveSpecialFolder(string token, string parameter, object context)
		{
			System.Environment.SpecialFolder folder;
			if (!Enum.TryParse(parameter, true, out folder))
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.InvalidEnumValue, parameter, typeof(System.Environment.SpecialFolder)));
			return System.Environment.GetFolderPath(folder);
		}
	}

	/// <summary>
	/// The token replacer section: the type keys of the token providers to create.
	/// </summary>
	[ConfigurationSerializable(typeof(TokenReplacerSetupXml))]
	public sealed class TokenReplacerSetup : IConfigurationSerializable
	{
		private readonly List<string> tokenProviders = new List<string>();

		public TokenReplacerSetup()
		{
		}

		public TokenReplacerSetup([NotNull] object data)
		{
			var setupXml = data as TokenReplacerSetupXml;
			if (setupXml == null)
				throw new ConfigurationException(string.Format(CultureInfo.CurrentCulture, Resources.Configuration_NotSupportedSerializationType, data == null ? string.Empty : data.GetType().ToString()));
			if (setupXml.TokenProviders != null)
				tokenProviders.AddRange(setupXml.TokenProviders.Where(p => !string.IsNullOrEmpty(p.TypeKeyRef)).Select(p => p.TypeKeyRef));
		}

		/// <summary>
		/// The type keys (in the type catalog) of the token providers.
		/// </summary>
		[NotNull]
		public ICollection<string> TokenProviders
		{
			get { return tokenProviders; }
		}

		public object GetConfigurationData()
		{
			return new TokenReplacerSetupXml { TokenProviders = tokenProviders.Select(p => new TokenProviderRefXml { TypeKeyRef = p }).ToArray() };
		}
	}

	[Serializable]
	[GeneratedCode("SOLVERIA xsd.exe", "")]
	[XmlRoot("tokenReplacer")]
	public sealed class TokenReplacerSetupXml
	{
		[XmlArray("tokenProviders")]
		[XmlArrayItem("tokenProvider")]
		public TokenProviderRefXml[] TokenProviders { get; set; }
	}

	[Serializable]
	public sealed class TokenProviderRefXml
	{
		[XmlAttribute("typeKeyRef")]
		public string TypeKeyRef { get; set; }
	}
}
