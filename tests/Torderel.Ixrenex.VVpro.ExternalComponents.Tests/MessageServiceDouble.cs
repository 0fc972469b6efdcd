/*
 * Implements IMessageService for the tests with only two working members.
 * SetupMessageSource_Allgemein appends the path to the static SourcesSetUp list.
 * ShowModalWithoutMainWindow appends the message id to the instance's Shown list and answers None.
 * The Service attribute registers the class under IMessageService so the entry's work item picks
 * it up, while DataPathTests pass an instance to the manager directly. Every other member throws
 * NotSupportedException, so code that reaches one fails the test.
 */
using System;
using System.Collections.Generic;
using Torderel.Framework.Messages;
using Torderel.Framework.PlugInModel;
using Torderel.Ixrenex.VVpro.Business;

namespace Torderel.Ixrenex.VVpro.ExternalComponents.Tests
{
    /// <summary>
    /// Records the messages shown and the message sources set up. A [Service]: the test's business
    /// component plug-in (this assembly) brings it to the DapEntry work item.
    /// </summary>
    [Service(typeof(IMessageService))]
    public sealed class MessageServiceDouble : IMessageService
    {
        /// <summary>
        /// This list is static because the plug-in model, not the test, creates the instance. It
        /// collects entries across the whole run and nothing here clears it.
        /// </summary>
        public static readonly List<string> SourcesSetUp = new List<string>();

        /// <summary>
        /// Shown belongs to the instance, so when a test creates its own double the list holds only
        /// that test's message ids, in the order shown.
        /// </summary>
        public List<string> Shown { get; } = new List<string>();

        public void SetupMessageSource_Allgemein(string pathToMessageXml) { SourcesSetUp.Add(pathToMessageXml); }

        public MessageResult ShowModalWithoutMainWindow(bool irwPlugInModeEnabled, string messageId, params object[] parameters)
        {
            this.Shown.Add(messageId);
            // Only the id is recorded, not the parameters, and None is returned as the result.
            return MessageResult.None;
        }

        /// <summary>
        /// The members that are not needed throw, so an unexpected message path fails the test
        /// instead of passing silently.
        /// </summary>
        public void SetupMessageSource_JeNutzungsart(bool unternehmensmeldungenBenoetigt, string pathToMessageXml) { throw new NotSupportedException(); }
        public void ClearToolWindow() { throw new NotSupportedException(); }
        public void ShowInToolwindow(string messageId) { throw new NotSupportedException(); }
        public void ShowInToolwindow(IMessageObject mo) { throw new NotSupportedException(); }
        public void ShowInToolwindow(IMessageObject mo, params object[] parameters) { throw new NotSupportedException(); }
        public void ShowGlobalMessageInToolwindow(IMessageObject mo, params object[] parameters) { throw new NotSupportedException(); }
        public void ShowInModaList(IMessageObject mo) { throw new NotSupportedException(); }
        public void UpdateToolWindowCaption() { throw new NotSupportedException(); }
        public MessageResult ShowModal(bool irwPlugInModeEnabled, string messageId) { throw new NotSupportedException(); }
        public MessageResult ShowModal(bool irwPlugInModeEnabled, IMessageObject mo) { throw new NotSupportedException(); }
        public MessageResult ShowModal(bool irwPlugInModeEnabled, string messageId, params object[] parameters) { throw new NotSupportedException(); }
        public string GetMessageCategory(string messageId) { throw new NotSupportedException(); }
        public void RemoveGlobalMessagesInToolWindow() { throw new NotSupportedException(); }
    }
}
