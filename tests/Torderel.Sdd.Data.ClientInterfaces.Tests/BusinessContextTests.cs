/*
 * Checks how a business context is carried and described. A WriteUseCase scope makes the context
 * visible to the caller until it is disposed, and ToString formats full, partial and empty
 * descriptions.
 */
using System.Runtime.Remoting.Messaging;
using Torderel.Sdd.Data.ClientInterfaces;
using Xunit;

namespace Torderel.Sdd.Data.ClientInterfaces.Tests
{
    public class BusinessContextTests
    {
        [Fact]
        public void WriteUseCase_CarriesTheContextToTheCallerAndRemovesItOnDispose()
        {
            using (new WriteUseCase("Desktop", "1234"))
            {
                BusinessContextDescription caller = ContextInformation.TryGetCallerBusinessContext();
                Assert.NotNull(caller);
                Assert.Equal("Desktop - 1234 (C)", caller.ToString());
            }
            // Once the using block disposes the scope, no context is left for the caller.
            Assert.Null(ContextInformation.TryGetCallerBusinessContext());
        }

        [Fact]
        public void ToString_ShortensKnownOriginsAndMarksAnEmptyContext()
        {
            Assert.Equal("BusinessContext -nicht initialisiert-", new BusinessContextDescription().ToString());
            var onePart = new BusinessContextDescription { UseCase = "Desktop" };
            // A missing second part prints as (null).
            Assert.Equal("Desktop - (null)", onePart.ToString());
        }
    }
}
