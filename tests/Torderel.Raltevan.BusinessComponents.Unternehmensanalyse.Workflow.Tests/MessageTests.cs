/*
 * Checks the shell's IMessageManager against the analysis' message file. One test shows a question
 * by its id, answers it through its button and checks both the returned result and the text. The
 * other scans the IL of every method and constructor of the analysis' assembly for string literals
 * shaped like message ids. It then asserts that each such id has a text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Torderel.Framework.Messages;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>
    /// The company analysis' questions come from its message file through the message provider the configuration names
    /// (section Torderel.Framework.Messages.MessageManagerSetup) and can be answered.
    /// </summary>
    [Collection("Shell")]
    public class MessageTests
    {
        private readonly ShellFixture shell;

        public MessageTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        [Fact]
        public void DocsDeleteQuestionOffersYesAndNoAndGivesTheAnswer()
        {
            var manager = shell.OnUi(() => shell.Root.Services.Get<IMessageManager>());
            MessageResult result = MessageResult.None;
            // Show is modal and blocks until answered, so it is started in the background and the
            // lambda stores its result.
            IAsyncResult running = shell.Start(() => result = manager.Show<MessageResult>(shell.Root, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00457"));
            // The form that appears after the start is the message box.
            Form box = shell.WaitForNewForm(running);

            List<Button> buttons = shell.OnUi(() => AllControls(box).OfType<Button>().ToList());
            // The '&' mnemonic markers are removed and the texts sorted, so the check does not
            // depend on button order.
            Assert.Equal(new[] { "No", "Yes" }, shell.OnUi(() => buttons.Select(b => b.Text.Replace("&", "")).OrderBy(t => t).ToArray()));
            shell.OnUi(() => buttons.First(b => b.Text.Replace("&", "") == "Yes").PerformClick());
            shell.Finish(running);

            Assert.Equal(MessageResult.Yes, result);
            Assert.Equal("Dokumente löschen?", shell.OnUi(() => manager.GetMessageObject("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00457").Text));
        }

        /// <summary>Every message id the analysis' code shows (its id strings) has its text in the message file.</summary>
        [Fact]
        public void EveryMessageTheAnalysisShowsHasItsText()
        {
            // The module of the assembly holding AnseCockPitWorkItem, whose tokens ResolveString
            // resolves.
            Module module = typeof(AnseCockPitWorkItem).Assembly.ManifestModule;
            var ids = new SortedSet<string>();
            // DeclaredOnly makes each type yield only its own methods, so inherited ones are not
            // scanned again.
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            foreach (MethodBase method in module.GetTypes().SelectMany(type => type.GetMethods(all).Cast<MethodBase>().Concat(type.GetConstructors(all))))
            {
                // Methods without a body yield null, which becomes an empty array.
                byte[] il = method.GetMethodBody()?.GetILAsByteArray() ?? new byte[0];
                // i + 4 < Length keeps the whole five-byte instruction (opcode plus four-byte
                // token) inside the array.
                for (int i = 0; i + 4 < il.Length; i++)
                {
                    // ldstr with a user string token (a byte sequence that only looks like one does not resolve)
                    if (il[i] != 0x72 || il[i + 4] != 0x70) continue;
                    string text;
                    try
                    {
                        // ResolveString throws ArgumentException for a token that is not a valid
                        // string token; such matches are skipped.
                        text = module.ResolveString(BitConverter.ToInt32(il, i + 1));
                    }
                    catch (ArgumentException)
                    {
                        continue;
                    }
                    // Only complete ids count: the prefix followed by exactly five digits.
                    if (text != null && Regex.IsMatch(text, @"^Torderel\.Raltevan\.BusinessComponents\.Unternehmensanalyse\.InternalShares\.\d{5}$")) ids.Add(text);
                }
            }

            // Guards against a scan that finds almost nothing, and reports the count on failure.
            Assert.True(ids.Count > 150, ids.Count.ToString());
            var manager = shell.OnUi(() => shell.Root.Services.Get<IMessageManager>());
            // With MessageNotFoundBehaviour.Null an unknown id yields null, so its text is null
            // and the id is left as missing; the set of missing ids must be empty.
            Assert.Empty(ids.Where(id => string.IsNullOrEmpty(shell.OnUi(() => manager.GetMessageObject(id, MessageNotFoundBehaviour.Null, true)?.Text))));
        }

        /// <summary>
        /// Yields depth-first, each control before its own children, so the buttons of nested
        /// panels are found.
        /// </summary>
        internal static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in AllControls(control))
                    yield return child;
            }
        }
    }
}
