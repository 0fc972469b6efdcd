/*
 * Tests a resource data handler that reads resources through its overridden ReadResource and
 * caches the results unless caching is turned off. A miss makes Get return null, while
 * GetUsingFallback passes the id and the handler's fallback reference to the manager. Clearing the
 * cache forces a fresh read, and a disposed handler refuses further calls.
 */
using System;
using System.Collections.Generic;
using Torderel.Framework.ResourceDataModel;
using Xunit;

namespace Torderel.Framework.Tests
{
    /// <summary>Resource lookup through a resource data handler.</summary>
    public class ResourceDataTests
    {
        /// <summary>
        /// Handler for the "texts" resources; it logs every id passed to ReadResource so the tests
        /// can tell real reads from cache hits.
        /// </summary>
        private sealed class Handler : ResourceDataHandlerBase
        {
            public readonly List<string> Reads = new List<string>();

            public Handler(IResourceDataManager manager, bool supportsCaching = true)
                : base(manager, "texts", supportsCaching)
            {
            }

            protected override object ReadResource<TType>(string id)
            {
                Reads.Add(id);
                // Only "known" resolves; any other id yields null, which is what makes "missing" a
                // miss.
                return id == "known" ? "Text of known" : null;
            }
        }

        [Fact]
        public void ResourcesAreReadOnceAndMissingOnesComeFromTheFallbackHandler()
        {
            var fallbackAsked = new List<string>();
            // The manager answers only GetUsingFallback, whose first argument is the id and second
            // the fallback reference, logged as "reference:id".
            var manager = Fake<IResourceDataManager>.Create((method, args) =>
            {
                if (method.Name == "GetUsingFallback")
                {
                    fallbackAsked.Add((string)args[1] + ":" + args[0]);
                    return "Fallback text";
                }
                throw new NotSupportedException(method.Name);
            });
            var handler = new Handler(manager) { FallbackResourceDataHandlerRef = "shared" };

            Assert.Equal("Text of known", handler.Get<string>("known"));
            Assert.Equal("Text of known", handler.Get<string>("known"));
            // A miss in Get returns null without asking the manager, so fallbackAsked is still
            // empty here.
            Assert.Null(handler.Get<string>("missing"));
            Assert.Equal("Fallback text", handler.GetUsingFallback<string>("missing"));
            // Two Gets of "known" led to one read, so the second came from the cache;
            // GetUsingFallback added no further read of "missing".
            Assert.Equal(new[] { "known", "missing" }, handler.Reads.ToArray());
            Assert.Equal(new[] { "shared:missing" }, fallbackAsked.ToArray());

            handler.ClearCache();
            handler.Get<string>("known");
            // After ClearCache the next Get reads again: two reads before, three after.
            Assert.Equal(3, handler.Reads.Count);

            handler.Dispose();
            // Once disposed, Get throws ObjectDisposedException instead of reading.
            Assert.Throws<ObjectDisposedException>(() => handler.Get<string>("known"));
        }

        [Fact]
        public void AHandlerWithoutCachingReadsTheResourceOnEveryGet()
        {
            // The manager throws on any call, so this also shows that a plain Get of a known id
            // never touches it.
            var handler = new Handler(Fake<IResourceDataManager>.Create((method, args) => throw new NotSupportedException(method.Name)), false);

            Assert.Equal("Text of known", handler.Get<string>("known"));
            Assert.Equal("Text of known", handler.Get<string>("known"));
            // Without caching every Get reads: two calls, two entries.
            Assert.Equal(new[] { "known", "known" }, handler.Reads.ToArray());
        }
    }
}
