/*
 * Covers diagnostics: the static Tracer writing through the listeners configured for the booted
 * application, the argument guards, and the framework exception helpers. Listener and category
 * levels come from the application's configuration, so the tests only assert which entries appear
 * in the output. The console test swaps Console.Out around its trace calls and restores it before
 * shutdown.
 */
using System;
using System.IO;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.Exceptions;
using Xunit;

namespace Torderel.Framework.MicroKernel.Tests
{
	public class TracingTests
	{
		[Fact]
		public void TracerWritesEntriesOfConfiguredCategoriesThroughTheFileListener()
		{
			var app = new TestApplication();
			app.Boot();
			string fileName;
			try
			{
				var listener = (FormattedTextWriterTraceListener)Tracer.TraceManager.TraceListeners["file"];
				// The rooted file name is kept so that the file can be read after Shutdown.
				fileName = listener.RootedFileName;

				Tracer.Information("Tests.Trace", "hello {0}", 42);
				// Verbose is below the level set for this category, so the entry must not be
				// written.
				Tracer.Verbose("Tests.Trace", "too verbose");
				// The sub category is written at Information, as its parent category is.
				Tracer.Information("Tests.Trace.Sub", "from a sub category");
				// A category with no configuration is not written.
				Tracer.Information("Tests.NotConfigured", "not configured");
				// The assertions below expect this exception's message in the file.
				Tracer.Error("Tests.Other", new InvalidOperationException("broken thing"));
				// Flushed before Shutdown so that buffered entries are in the file when it is
				// read.
				listener.Flush();
			}
			finally
			{
				app.Shutdown();
			}

			string text = File.ReadAllText(fileName);
			// Each entry is written as level, category and message separated by vertical bars,
			// with the format arguments already applied.
			Assert.Contains("Information|Tests.Trace|hello 42", text);
			Assert.Contains("Information|Tests.Trace.Sub|from a sub category", text);
			Assert.Contains("broken thing", text);
			Assert.DoesNotContain("too verbose", text);
			Assert.DoesNotContain("not configured", text);
		}
	}

	public class ConsoleTracingTests
	{
		[Fact]
		public void ConsoleListenerWritesTheFormattedEntriesOfItsCategory()
		{
			var console = new StringWriter();
			TextWriter original = Console.Out;
			var app = new TestApplication();
			app.Boot();
			try
			{
				// Console.Out is swapped only for the trace calls, and the finally block restores
				// it even if a call throws.
				Console.SetOut(console);
				Tracer.Warning("Tests.Console", "disk almost full");
				Tracer.Information("Tests.Console", "below the category level");
			}
			finally
			{
				Console.SetOut(original);
				app.Shutdown();
			}

			Assert.Contains("Warning|Tests.Console|disk almost full", console.ToString());
			Assert.DoesNotContain("below the category level", console.ToString());
		}
	}

	public class GuardAndExceptionTests
	{
		[Fact]
		public void GuardRejectsNullAndEmptyArgumentsWithTheirNames()
		{
			var nullEx = Assert.Throws<ArgumentNullException>(() => Guard.ArgumentNotNull(null, "value"));
			Assert.Equal("value", nullEx.ParamName);

			var emptyEx = Assert.Throws<ArgumentException>(() => Guard.ArgumentNotNullOrEmptyString(string.Empty, "name"));
			Assert.Equal("name", emptyEx.ParamName);
			// StartsWith allows more text to follow the message that names the parameter.
			Assert.StartsWith("The string argument name must not be empty.", emptyEx.Message);

			Assert.Throws<ArgumentException>(() => Guard.TypeIsAssignableFromType(typeof(IDisposable), typeof(string), "type"));
		}

		[Fact]
		public void HighestPriorityExceptionIsFoundAndTypeLoadFailuresAreBeautified()
		{
			var inner = new FrameworkException("ID1", "visible message", ExceptionMessagePriority.High);
			var outer = new FrameworkException("ID2", "technical wrapper", ExceptionMessagePriority.Low, inner);

			// The inner exception has High priority and the wrapper Low, so searching the chain
			// returns the inner one.
			Assert.Same(inner, FrameworkExceptionDetails.GetHighestPriorityException(outer));
			Assert.Contains("visible message", FrameworkExceptionDetails.GetAllDetails(outer, "caption"));

			// The application registers the wrapper that turns type load failures into a message for the user.
			new TestApplication();
			var typeLoad = new TypeLoadException("type missing");
			IFrameworkException wrapped = ExceptionBeautifier.WrapException(typeLoad, typeLoad);
			Assert.IsType<TypeResolutionException>(wrapped);
			Assert.Same(typeLoad, ((Exception)wrapped).InnerException);
		}

		[Fact]
		public void ProcessCorruptingExceptionsMayNotBeCaught()
		{
			Assert.False(new OutOfMemoryException().IsCatchingAllowed());
			Assert.True(new InvalidOperationException().IsCatchingAllowed());
			// An access violation is expected to lead to a recommendation to start again.
			Assert.Equal(ExceptionDisplayStyle.NewStartRecommendation, new AccessViolationException().GetExceptionDisplayStyle());
		}
	}
}
