/*
 * Tests for context help. HelpInfo objects hold link refs whose links depend on HelpState
 * conditions over a State; the tests change the State's values and check which ref and which link
 * are chosen. Further tests cover the change events of a HelpInfo, the Handled flag of
 * ExtendedHelpEventArgs and the link token of MessageTokenProvider.
 */
using System.Collections.Generic;
using System.Drawing;
using Torderel.Framework.Messages;
using Torderel.Framework.PresentationModel.Help;
using Torderel.Framework.StateModel;
using Xunit;

namespace Torderel.Framework.Tests
{
    /// <summary>Context help (help infos, link refs, help states) and the message token provider.</summary>
    public class HelpTests
    {
        /// <summary>
        /// Minimal help link whose key also names its page, so "edit" gives "edit.htm". The tests
        /// compare links only by reference.
        /// </summary>
        private sealed class Link : HelpLinkBase
        {
            public Link(string key)
                : base(null, key, key + ".htm", null, new Dictionary<string, object>())
            {
            }
        }

        [Fact]
        public void TheContextLinkFollowsTheHelpStates()
        {
            var state = new State("help");
            state["mode"] = "view";
            state["wizard"] = 1;
            // Each HelpState binds a name to one key of the shared State; changing state["mode"]
            // or state["wizard"] later changes what the conditions see.
            var mode = new HelpState("modeState", state, "mode");
            var wizard = new HelpState("wizardState", state, "wizard");
            var info = new HelpInfo(null, "Torderel.Sample.View");
            var editLink = new Link("edit");
            var generalLink = new Link("general");
            var stepTwoLink = new Link("stepTwo");

            // While mode is "view", editRef's condition (mode equals "edit") fails, so its
            // HelpLink is null and generalRef is the context ref.
            IHelpLinkRef editRef = info.AppendNewHelpLinkRef(editLink, "edit", true, false);
            editRef.AppendNewHelpStateCondition(mode, "mode", "edit", CompareOperator.Equals);
            IHelpLinkRef generalRef = info.AppendNewHelpLinkRef(generalLink, "general", false, true);
            // When wizard equals 2, generalRef's HelpLink becomes stepTwoLink instead of
            // generalLink.
            generalRef.AppendNewHelpStateLinkRef(wizard, "wizard", 2, stepTwoLink);

            Assert.Same(generalRef, info.ContextHelpLinkRef);
            Assert.Null(editRef.HelpLink);
            Assert.Same(generalLink, generalRef.HelpLink);

            // After mode "edit" and wizard 2, editRef becomes the context ref and generalRef
            // switches to stepTwoLink. HelpLinkWithoutState still returns the link given at
            // creation.
            state["mode"] = "edit";
            state["wizard"] = 2;

            Assert.Same(editRef, info.ContextHelpLinkRef);
            Assert.Same(stepTwoLink, generalRef.HelpLink);
            Assert.Same(generalLink, generalRef.HelpLinkWithoutState);
        }

        [Fact]
        public void NumericConditionsCompareWithTheirOperator()
        {
            var state = new State("help");
            state["count"] = 7;
            var count = new HelpState("countState", state, "count");
            var info = new HelpInfo(null, "info");
            IHelpLinkRef linkRef = info.AppendNewHelpLinkRef(new Link("many"), "many", true, false);

            // Trace: count 7 > 5 holds, so the link is present. Adding 7 < 7 fails, so the link
            // becomes null: every condition on a ref must hold.
            linkRef.AppendNewHelpStateCondition(count, "count", 5, CompareOperator.Greater);
            Assert.NotNull(linkRef.HelpLink);

            linkRef.AppendNewHelpStateCondition(count, "count", 7, CompareOperator.Less);
            Assert.Null(linkRef.HelpLink);
        }

        [Fact]
        public void ChangesOfTheLinkRefsAreReportedWithOldAndNewCopies()
        {
            var info = new HelpInfo(null, "info");
            info.AppendNewHelpLinkRef(new Link("first"), "first", false, false);
            HelpInfoChangeEventArgs change = null;
            // The handler keeps only the latest event arguments.
            info.HelpInfoChanged += (s, e) => change = e;

            IHelpLinkRef second = info.AppendNewHelpLinkRef(new Link("second"), "second", false, false);

            // The event carries a copy from before the change (1 ref) and one from after it (2
            // refs).
            Assert.Equal(1, change.OldHelpInfo.HelpLinkRefs.Count);
            Assert.Equal(2, change.NewHelpInfo.HelpLinkRefs.Count);
            Assert.Same(second, info.GetHelpLinkRef("second"));

            // Reset so the assertion below only sees the event raised by the removal.
            change = null;
            info.RemoveHelpLinkRef(second);
            Assert.Equal(1, change.NewHelpInfo.HelpLinkRefs.Count);
        }

        [Fact]
        public void AHelpRequestNotYetHandledIsReportedAsNotHandled()
        {
            // The third constructor argument sets the initial Handled value.
            var request = new ExtendedHelpEventArgs("item", new Point(3, 4), false);

            Assert.False(request.Handled);
            Assert.True(new ExtendedHelpEventArgs("item", new Point(3, 4), true).Handled);
        }

        [Fact]
        public void AHandlerCanMarkAHelpRequestAsHandled()
        {
            var request = new ExtendedHelpEventArgs(HelpEventType.HelpRequest, "item");

            request.Handled = true;

            Assert.True(request.Handled);
        }

        [Fact]
        public void TheLinkTokenBuildsTheLinkMarkup()
        {
            // Trace: the argument is split at the comma and trimmed, giving file "topic.htm" and
            // text "Weitere Hilfe" in quotes. Without text the file name serves as the text, and a
            // blank argument returns the token name "link" unchanged.
            Assert.Equal("$$$link(topic.htm,'Weitere Hilfe')$$$", MessageTokenProvider.ResolveLinkToken("link", " topic.htm , Weitere Hilfe ", null));
            Assert.Equal("$$$link(topic.htm,'topic.htm')$$$", MessageTokenProvider.ResolveLinkToken("link", "topic.htm", null));
            Assert.Equal("link", MessageTokenProvider.ResolveLinkToken("link", " ", null));
            Assert.True(new MessageTokenProvider().Tokens.ContainsKey(MessageTokenProvider.LinkToken));
        }
    }
}
