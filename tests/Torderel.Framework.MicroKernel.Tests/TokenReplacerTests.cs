/*
 * Tests the token replacer service with OrderTokenProvider, a provider whose tokens need a string
 * dictionary as their context. The fixture boots an application, adds the provider under its full
 * type name, and shuts the application down in Dispose. A braced token is resolved by the
 * registered provider that knows the token and accepts the context.
 */
using System;
using System.Collections.Generic;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Utility;
using Xunit;

namespace Torderel.Framework.MicroKernel.Tests
{
	public sealed class OrderTokenProvider : TokenProviderBase<IDictionary<string, string>>
	{
		public OrderTokenProvider()
			: base(typeof(OrderTokenProvider).FullName)
		{
			// The context arrives as an object and is cast back to the dictionary; the base
			// class's type argument is what lets the replacer skip this provider for other
			// contexts.
			AddToken("order.number", (token, parameter, context) => ((IDictionary<string, string>)context)["number"]);
			// A token function receives the text inside its parentheses as its parameter.
			AddTokenFunction("order.upper", (token, parameter, context) => parameter.ToUpperInvariant());
			AddToken("order.broken", (token, parameter, context) => throw new InvalidOperationException("broken"));
		}
	}

	public class TokenReplacerTests : IDisposable
	{
		private readonly TestApplication app = new TestApplication();
		private readonly ITokenReplacer replacer;
		private readonly Dictionary<string, string> order = new Dictionary<string, string> { { "number", "A-17" } };

		public TokenReplacerTests()
		{
			app.Boot();
			replacer = app.RootWorkItem.Services.Get<ITokenReplacer>(true);
			replacer.AddTokenProvider(typeof(OrderTokenProvider).FullName, new OrderTokenProvider());
		}

		public void Dispose() => app.Shutdown();

		[Fact]
		public void TokensOfTheRegisteredProvidersAreReplacedWithParametersResolvedFirst()
		{
			// The inner order.number inside the function parameter is resolved first, giving "no
			// A-17", which order.upper then turns into "NO A-17". The environment token comes from
			// another provider.
			string result = replacer.ReplaceTokens("Order {order.number} on {environment.machineName}: {order.upper(no {order.number})}", order);

			Assert.Equal("Order A-17 on " + System.Environment.MachineName + ": NO A-17", result);
		}

		[Fact]
		public void ComponentContextTokensResolveForAConfigurationContext()
		{
			var context = new ConfigurationContext("ctx", null, "/data/ctx");

			Assert.Equal("ctx /data/ctx", replacer.ReplaceTokens("{component.current.key} {component.current.location}", context));
		}

		[Fact]
		public void TokensOfAProviderWithAnotherContextTypeOrUnknownTokensStay()
		{
			// A string is not a dictionary, so the order provider does not apply. TryReplaceTokens
			// returns false and leaves every unresolved token as written.
			Assert.False(replacer.TryReplaceTokens("{order.number} {no.such.token}", "not an order", out string resolved));
			Assert.Equal("{order.number} {no.such.token}", resolved);
		}

		[Fact]
		public void FailingResolverGivesEmptyTextWhenTriedAndThrowsOtherwise()
		{
			// Under TryReplaceTokens a throwing resolver still counts as replaced, with empty text
			// in place of the token.
			Assert.True(replacer.TryReplaceTokens("[{order.broken}]", order, out string resolved));
			Assert.Equal("[]", resolved);

			ITokenProvider provider = replacer.TokenProviders[typeof(OrderTokenProvider).FullName];
			// With the provider passed explicitly, the resolver's own exception propagates, while
			// a context of the wrong type gives TokenReplacerException.
			Assert.Throws<InvalidOperationException>(() => replacer.ReplaceTokens("{order.broken}", order, provider));
			Assert.Throws<TokenReplacerException>(() => replacer.ReplaceTokens("{order.number}", "wrong context", provider));
		}

		[Fact]
		public void RemovedProviderNoLongerResolves()
		{
			replacer.RemoveTokenProvider(typeof(OrderTokenProvider).FullName);

			Assert.False(replacer.TryReplaceTokens("{order.number}", order, out string resolved));
			Assert.Equal("{order.number}", resolved);
		}
	}
}
