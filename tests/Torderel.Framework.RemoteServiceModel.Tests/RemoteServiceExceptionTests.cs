/*
 * Tests how RemoteServiceException gets the exceptions that happened on the server. With a request
 * ID and a work item, reading Exceptions asks the IDistributedLogService in the work item's remote
 * services for that request's log on the server named in Detail. It then rebuilds the exception
 * tree from the log entries. The private LogService records what it was asked and either returns a
 * prepared response or throws. Priority, ID and reason come from the message and from a detail
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.RemoteServiceModel;
using Torderel.Framework.RemoteServices.Logging;
using Torderel.Framework.WorkItemModel;
using Xunit;

namespace Torderel.Framework.RemoteServiceModel.Tests
{
    public class RemoteServiceExceptionTests
    {
        private sealed class LogService : IDistributedLogService
        {
            /// <summary>
            /// Set by a test: ReadUsingFilter throws Failure when it is set, and otherwise returns
            /// this response.
            /// </summary>
            public LogEntryResponse Response;
            public Exception Failure;
            public string AskedServer;
            public LogEntryFilter AskedFilter;

            public LogEntryResponse ReadUsingFilter(string serverName, LogPurpose logPurpose, LogEntryFilter logEntryFilter)
            {
                AskedServer = serverName;
                AskedFilter = logEntryFilter;
                if (Failure != null)
                {
                    throw Failure;
                }
                return Response;
            }
        }

        /// <summary>
        /// A bare root work item with only the given log service among its remote services, built
        /// without booting an application.
        /// </summary>
        private static WorkItem RootWith(IDistributedLogService logService)
        {
            var workItem = new WorkItem();
            workItem.InitializeRootWorkItem(new Builder());
            workItem.RemoteServices.Add<IDistributedLogService>(logService);
            return workItem;
        }

        /// <summary>
        /// Ordinal numbers link the entries: parent 0 marks the root, and previous sibling 0 marks
        /// the first child. ID and exception type are the same for every entry.
        /// </summary>
        private static LogEntryExceptionInformation Info(int ordinal, int parent, int previousSibling, string message)
        {
            return new LogEntryExceptionInformation
            {
                OrdinalNumber = ordinal,
                ParentOrdinalNumber = parent,
                PreviousSiblingOrdinalNumber = previousSibling,
                Id = "ID" + ordinal,
                ExceptionType = "System.InvalidOperationException",
                Message = message,
            };
        }

        [Fact]
        public void ServerExceptionsAreRebuiltFromTheDistributedLogOfTheRequest()
        {
            var logService = new LogService
            {
                Response = new LogEntryResponse
                {
                    LogEntries = new List<LogEntry>
                    {
                        new LogEntry
                        {
                            ApplicationKey = "ServerApp",
                            ExceptionsInformation = new[]
                            {
                                // root 1 with the children 3 (first) and 2 (after 3); 2 has child 4
                                Info(1, 0, 0, "root"),
                                Info(2, 1, 3, "second"),
                                Info(3, 1, 0, "first"),
                                Info(4, 2, 0, "inner of second"),
                            },
                        },
                    },
                },
            };
            var exception = new RemoteServiceException("RS0001", "failed on server", false)
            {
                RequestId = "req-42",
            };
            exception.Detail.ServerName = "srv01";
            // Emptied so that the final assertion can show Source being filled from the log
            // entry's application key.
            exception.Source = string.Empty;
            exception.WorkItem = RootWith(logService);

            // Reading the property triggers the log query; the next assertions check the server
            // and request ID it was given.
            var exceptions = exception.Exceptions;

            Assert.Equal("srv01", logService.AskedServer);
            Assert.Equal("req-42", logService.AskedFilter.RequestId);
            // Entry 1 has parent 0, so it becomes the single top exception, an aggregate of its
            // children.
            var root = Assert.IsType<RemoteServiceServerAggregateException>(Assert.Single(exceptions));
            Assert.Equal("root", root.Message);
            // Children are ordered by previous sibling, not by ordinal: 3 names sibling 0 and so
            // comes first, followed by 2, which names 3.
            Assert.Equal(new[] { "first", "second" }, root.Exceptions.Select(e => e.Message).ToArray());
            var second = (RemoteServiceServerException)root.Exceptions.Last();
            // Entry 4 is the only child of 2, so it becomes the inner exception of 2 instead of an
            // aggregate child.
            Assert.Equal("inner of second", second.InnerException.Message);
            Assert.Equal("ServerApp", exception.Source);
        }

        [Fact]
        public void AnUnreadableLogGivesOneCommunicationExceptionNamingTheServer()
        {
            var logService = new LogService { Failure = new TimeoutException("no answer") };
            var exception = new RemoteServiceException("RS0002", "failed on server", false) { RequestId = "req-7" };
            exception.Detail.ServerName = "srv02";
            exception.WorkItem = RootWith(logService);

            // A failing log query is not rethrown; it is turned into a single communication
            // exception.
            var communication = Assert.IsType<RemoteServiceCommunicationException>(Assert.Single(exception.Exceptions));

            // The message has to name the server whose log could not be read.
            Assert.Equal("SOLVERIA00397", communication.Id);
            Assert.Contains("srv02", communication.Message);
        }

        [Fact]
        public void WithoutRequestIdOrWorkItemNoServerExceptionsAreRead()
        {
            var logService = new LogService { Failure = new InvalidOperationException("must not be asked") };
            var withoutRequest = new RemoteServiceException("RS0003", "x", false) { WorkItem = RootWith(logService) };
            var withInner = new RemoteServiceException("RS0004", new ArgumentException("local"));

            // Without a request ID the log service is never asked, and Exceptions stays null.
            Assert.Null(withoutRequest.Exceptions);
            Assert.Null(logService.AskedServer);
            // Created from a local inner exception, Exceptions holds exactly that exception.
            Assert.IsType<ArgumentException>(Assert.Single(withInner.Exceptions));
        }

        [Fact]
        public void PriorityFollowsMessageAndDetail()
        {
            var withMessage = new RemoteServiceException("RS0005", "text", false);
            var withoutMessage = new RemoteServiceException(string.Empty, false);
            var fromDetail = new RemoteServiceException("text", false,
                new RemoteServiceExceptionDetail { Id = "#RS0006", ExceptionMessagePriority = (int)ExceptionMessagePriority.High, ReasonId = 17 });

            // A non-empty message gives Middle and an empty one gives Low, while a detail's
            // priority overrides both.
            Assert.Equal(ExceptionMessagePriority.Middle, withMessage.Priority);
            Assert.Equal(ExceptionMessagePriority.Low, withoutMessage.Priority);
            Assert.Equal(ExceptionMessagePriority.High, fromDetail.Priority);
            // The leading # of the detail ID is dropped.
            Assert.Equal("RS0006", fromDetail.Id);
            Assert.Equal(17, fromDetail.ReasonId);
        }
    }
}
