/*
 * Tests for RemoteResourceContainer on both sides of the streaming pipes. On the server,
 * PerformInit writes each resource into a pipe obtained from IStreamingServer. On the client,
 * PerformUse asks a repository for the selected server and opens a pipe through IStreamingClient.
 * The services are fakes made with Fake<T>.Create, whose handler receives the called method and
 * its arguments, so the tests can record calls and return pipes. The last test sends an
 * EOEditorResult through DataContractSerializer and back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.RemoteServiceModel.Streaming;
using Torderel.Framework.ServiceBus;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.ServiceBus.Crosscut;
using Torderel.Framework.WorkItemModel;
using Xunit;

namespace Torderel.Framework.Tests
{
    /// <summary>As Torderel.Framework uses it: remote resources travel through the streaming pipes.</summary>
    public class RemoteResourceStreamingTests
    {
        /// <summary>
        /// PipeStream over a MemoryStream. Writes append at the current position and reads continue
        /// from it. Dispose only sets Closed, so Content stays readable after the code under test
        /// has disposed the pipe.
        /// </summary>
        private sealed class MemoryPipe : PipeStream
        {
            public readonly MemoryStream Content = new MemoryStream();
            public readonly ManualResetEventSlim Closed = new ManualResetEventSlim();

            public override bool CanRead => true;

            public override bool CanSeek => false;

            public override bool CanWrite => true;

            public override long Length => Content.Length;

            public override long Position { get => Content.Position; set => Content.Position = value; }

            public override void CompleteWriting()
            {
            }

            /// <summary>
            /// Always reports success; at the end of Content bytesRead is 0.
            /// </summary>
            public override bool TryRead(byte[] buffer, int offset, int count, out int bytesRead)
            {
                bytesRead = Content.Read(buffer, offset, count);
                return true;
            }

            public override bool TryWrite(byte[] buffer, int offset, int count, out int bytesWritten)
            {
                Content.Write(buffer, offset, count);
                bytesWritten = count;
                return true;
            }

            public override void Flush()
            {
            }

            public override int Read(byte[] buffer, int offset, int count) => Content.Read(buffer, offset, count);

            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

            public override void SetLength(long value) => throw new NotSupportedException();

            public override void Write(byte[] buffer, int offset, int count) => Content.Write(buffer, offset, count);

            protected override void Dispose(bool disposing)
            {
                Closed.Set();
            }
        }

        /// <summary>
        /// A root work item with a new Builder and no further initialization; the container only
        /// needs its Services here.
        /// </summary>
        private static WorkItem Root()
        {
            var root = new WorkItem();
            root.InitializeRootWorkItem(new Builder());
            return root;
        }

        [Fact]
        public void TheServerWritesEachResourceIntoADownloadPipeOfItsId()
        {
            var root = Root();
            var pipes = new Dictionary<string, MemoryPipe>();
            PipeConfiguration used = null;
            // The fake server gets the resource id as argument 0 and the PipeConfiguration as
            // argument 1, and keeps each pipe by its id.
            root.Services.Add<IStreamingServer>(Fake<IStreamingServer>.Create((method, args) =>
            {
                used = (PipeConfiguration)args[1];
                var pipe = new MemoryPipe();
                pipes[(string)args[0]] = pipe;
                return pipe;
            }));
            var resource = new StreamRemoteResource { Id = "res-1", SerializedResource = new MemoryStream(new byte[] { 7, 8, 9 }) };
            var container = new RemoteResourceContainer { RemoteResources = new List<RemoteResource> { resource } };

            container.PerformInit(root);

            // The test waits up to ten seconds for the pipe to be disposed, and only then reads
            // Content.
            Assert.True(pipes["res-1"].Closed.Wait(TimeSpan.FromSeconds(10)));
            // The three bytes of SerializedResource arrive unchanged, and the pipe is opened for
            // download, not for upload.
            Assert.Equal(new byte[] { 7, 8, 9 }, pipes["res-1"].Content.ToArray());
            Assert.True(used.TransferModeIsDownload);
            Assert.False(used.TransferModeIsUpload);
        }

        [Fact]
        public void TheClientReplacesEachResourceStreamByThePipeOfTheSelectedServer()
        {
            var root = Root();
            var opened = new List<string>();
            var clientPipe = new MemoryPipe();
            root.Services.Add<IStreamingClient>(Fake<IStreamingClient>.Create((method, args) =>
            {
                // Records the first three arguments of each OpenPipe-style call, joined by "|",
                // for the exact comparison below.
                opened.Add(args[0] + "|" + args[1] + "|" + args[2]);
                return clientPipe;
            }));
            var selector = new RemoteServiceKeySelector { RemoteServiceKey = "server7" };
            // The repository only answers GetSingularContent for a RemoteServiceKeySelector. Any
            // other call throws NotSupportedException and fails the test.
            var repository = Fake<IRepository>.Create((method, args) =>
                method.Name == "GetSingularContent" && method.ReturnType == typeof(RemoteServiceKeySelector) ? selector : throw new NotSupportedException(method.Name));
            var resource = new StreamRemoteResource { Id = "res-2" };
            var container = new RemoteResourceContainer { RemoteResources = new List<RemoteResource> { resource } };

            container.PerformUse(root, repository);

            // Argument 0 combines the selected key "server7" and the full name of ICrosscutService
            // with a colon; then come the resource id and 60000.
            Assert.Equal(new[] { "server7:Torderel.Framework.ServiceBus.Crosscut.ICrosscutService|res-2|60000" }, opened.ToArray());
            // After PerformUse the resource hands out the client pipe instead of its own stream.
            Assert.Same(clientPipe, resource.HandleResource());
        }

        [Fact]
        public void AFailedEditorResultStaysFailedAcrossTheBus()
        {
            var result = new EOEditorResult(new EOEditorInfo()) { ResultType = ResultType.Failed, ResultMessage = "no editor" };
            var serializer = new DataContractSerializer(typeof(EOEditorResult));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, result);
            stream.Position = 0;

            // The round trip through DataContractSerializer keeps both ResultType Failed and the
            // message.
            var received = (EOEditorResult)serializer.ReadObject(stream);

            Assert.Equal(ResultType.Failed, received.ResultType);
            Assert.Equal("no editor", received.ResultMessage);
        }
    }
}
