/*
 * Replaces the static ExceptionInfo.ExceptionInfoService with a recorder for the lifetime of each
 * test. It then calls ExceptionHandler and checks which caption and which exception reached the
 * dialog service. xUnit creates a new instance for every test, so the constructor installs the
 * recorder and Dispose puts back the service that was current when the instance was built.
 */
using System;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.VGS.Core;
using Xunit;

namespace Torderel.VGS.Tests
{
    /// <summary>
    /// Torderel.VGS.Core's exception handling shows the framework's exception dialog (the program's
    /// exception info service, recorded here) for the cases it decides on, and traces every
    /// exception.
    /// </summary>
    public class ExceptionHandlerTests : IDisposable
    {
        /// <summary>
        /// The field initializer captures the service before the constructor replaces it, so
        /// Dispose restores exactly what was installed before.
        /// </summary>
        private readonly IExceptionInfoService previous = ExceptionInfo.ExceptionInfoService;
        private readonly RecordingExceptionInfoService shown = new RecordingExceptionInfoService();

        public ExceptionHandlerTests()
        {
            ExceptionInfo.ExceptionInfoService = this.shown;
        }

        public void Dispose()
        {
            ExceptionInfo.ExceptionInfoService = this.previous;
        }

        [Fact]
        public void ServerExceptionIsShownWithTheServerCaption()
        {
            // An AppException with this code is the server-component case the handler shows. The
            // test fixes only the end of the caption, not its prefix.
            var exception = Thrown(new AppException("VGS0001"));

            ExceptionHandler.HandleException(exception);

            // Assert.Single also proves the dialog was shown exactly once. Item1 is the caption
            // and Item2 the exception.
            var entry = Assert.Single(this.shown.Shown);
            Assert.Same(exception, entry.Item2);
            Assert.EndsWith(": Fehler in der Serverkomponente aufgetreten.", entry.Item1);
        }

        [Fact]
        public void OtherExceptionsAreOnlyTraced()
        {
            ExceptionHandler.HandleException(Thrown(new InvalidOperationException("nur Trace")));
            // A type derived from AppException is not handled as the server case, so a plain
            // is-AppException check would make this test fail.
            ExceptionHandler.HandleException(Thrown(new DerivedAppException()));

            Assert.Empty(this.shown.Shown);
        }

        [Fact]
        public void ShowExceptionShowsUnderTheProductName()
        {
            var exception = Thrown(new InvalidOperationException("sichtbar"));

            // Unlike HandleException, ShowException shows the dialog without deciding first, using
            // ExceptionInfo.ProductName as the caption.
            ExceptionHandler.ShowException(exception);

            var entry = Assert.Single(this.shown.Shown);
            Assert.Equal(ExceptionInfo.ProductName, entry.Item1);
        }

        [Fact]
        public void ExceptionThatWasNeverThrownIsShownToo()
        {
            // This exception was never thrown, so it has no stack trace; ShowException must still
            // pass it on unchanged.
            var exception = new InvalidOperationException("nie geworfen");

            ExceptionHandler.ShowException(exception);

            Assert.Same(exception, Assert.Single(this.shown.Shown).Item2);
        }

        /// <summary>
        /// The handler reads the frame the exception was thrown in, so it gets thrown ones.
        /// </summary>
        private static Exception Thrown(Exception exception)
        {
            try
            {
                // Throwing and catching fills in the exception's stack trace with this frame.
                throw exception;
            }
            catch (Exception caught)
            {
                return caught;
            }
        }

        private sealed class DerivedAppException : AppException
        {
        }

        /// <summary>
        /// Records every call as a pair of caption and exception. All overloads go through the
        /// two-argument one and drop the parent, the work item and the report appendix. Tests
        /// therefore see the same entry whichever overload the handler picks.
        /// </summary>
        internal sealed class RecordingExceptionInfoService : IExceptionInfoService
        {
            public List<Tuple<string, Exception>> Shown { get; } = new List<Tuple<string, Exception>>();

            public void ShowException(string caption, Exception exception) => this.Shown.Add(Tuple.Create(caption, exception));

            public void ShowException(IShellWorkspace parent, string caption, Exception exception) => this.ShowException(caption, exception);

            public void ShowException(UIWorkItem uiWorkItem, string caption, Exception exception) => this.ShowException(caption, exception);

            public void ShowException(string caption, string reportAppendix, Exception exception) => this.ShowException(caption, exception);

            public void ShowException(IShellWorkspace parent, string caption, string reportAppendix, Exception exception) => this.ShowException(caption, exception);

            public void ShowException(UIWorkItem uiWorkItem, string caption, string reportAppendix, Exception exception) => this.ShowException(caption, exception);
        }
    }
}
