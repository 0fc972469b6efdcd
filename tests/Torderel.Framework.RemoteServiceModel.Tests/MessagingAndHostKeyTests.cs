/*
 * Tests the topic messages made by the messaging factory and the host application key helper. The
 * key test computes the expected key from the process's own command line instead of fixing it,
 * since the test runner decides which arguments the process gets.
 */
using System;
using System.Collections.Generic;
using Torderel.Framework.RemoteServiceModel;
using Torderel.Framework.RemoteServices.Messaging;
using Torderel.Framework.RemoteServices.Messaging.CentralMessaging;
using Xunit;

namespace Torderel.Framework.RemoteServiceModel.Tests
{
    public class MessagingAndHostKeyTests
    {
        [Fact]
        public void TopicMessagesHoldTheirOwnCopiesOfTheContent()
        {
            var bytes = new byte[] { 1, 2, 3 };
            var table = new Dictionary<string, string> { { "a", "1" } };

            var byteMessage = MessagingServiceFactory.CreateByteArrayTopicMessage(default(MessageType), "topic/bytes", bytes);
            var tableMessage = MessagingServiceFactory.CreateTableTopicMessage(default(MessageType), "topic/table", table);
            // Changing the source array and dictionary after the messages were created must not
            // reach the messages.
            bytes[0] = 9;
            table["b"] = "2";

            Assert.Equal(new byte[] { 1, 2, 3 }, byteMessage.GetByteArrayContent());
            // A byte array message has no string or int content.
            Assert.Null(byteMessage.StringContent);
            Assert.Null(byteMessage.IntContent);
            Assert.Equal("topic/table", tableMessage.TopicName);
            Assert.Equal(new[] { "a" }, new List<string>(tableMessage.GetTableContent().Keys).ToArray());
        }

        [Fact]
        public void HostApplicationKeyIsTheFirstProgramArgumentUnlessItIsASwitch()
        {
            string[] arguments = Environment.GetCommandLineArgs();
            // Index 0 is the program itself. The first argument counts only if it does not start
            // with -, / or \, and otherwise the key is empty.
            string expected = arguments.Length > 1 && !arguments[1].StartsWith("-") && !arguments[1].StartsWith("/") && !arguments[1].StartsWith("\\")
                ? arguments[1]
                : string.Empty;

            Assert.Equal(expected, HostApplicationKeyHelper.HostApplicationKey);
            // Both reads return the same string instance.
            Assert.Same(HostApplicationKeyHelper.HostApplicationKey, HostApplicationKeyHelper.HostApplicationKey);
        }
    }
}
