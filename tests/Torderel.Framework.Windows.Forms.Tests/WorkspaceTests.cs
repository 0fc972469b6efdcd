/*
 * Exercises the Windows Forms workspaces that host SmartParts: a deck that stacks controls, a tab
 * control, named zones, and separate windows. Each test shows UserControls through Show,
 * optionally with a SmartPartInfo of the workspace's kind. It then checks ActiveSmartPart,
 * SmartParts and the hosting controls after activating, closing or disposing a part. Event
 * handlers record the order in which the deck raises its activated, deactivated, closing and
 * closed events. Each workspace is disposed by a using block, so its controls and windows go away
 * with the test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.PresentationModel.Workspaces;
using Xunit;

namespace Torderel.Framework.Windows.Forms.Tests
{
    /// <summary>
    /// SmartParts shown, activated and closed in the shell's workspaces.
    /// </summary>
    public class WorkspaceTests
    {
        [Fact]
        public void DeckWorkspaceShowsActivatesAndClosesSmartParts()
        {
            using (var deck = new DeckWorkspace())
            {
                var first = new UserControl();
                var second = new UserControl();
                var events = new List<string>();
                // Name turns the event's SmartPart into first or second, so the list below reads
                // as a trace of the deck's events.
                deck.SmartPartActivated += (s, e) => events.Add("activated " + Name(e.SmartPart, first));
                deck.SmartPartDeactivated += (s, e) => events.Add("deactivated " + Name(e.SmartPart, first));
                deck.SmartPartClosed += (s, e) => events.Add("closed " + Name(e.SmartPart, first));

                // Showing a part activates it. The first Show gives activated first, and the
                // second gives deactivated first, then activated second.
                deck.Show(first);
                deck.Show(second, new SmartPartInfo("Zweiter", ""));

                Assert.Same(second, deck.ActiveSmartPart);
                // The active part is brought to index 0 of the deck's Controls and is docked to
                // fill the deck.
                Assert.Same(second, deck.Controls[0]);
                Assert.Equal(DockStyle.Fill, second.Dock);

                // Activating first again gives deactivated second, then activated first.
                deck.Activate(first);
                Assert.Same(first, deck.ActiveSmartPart);
                Assert.Same(first, deck.Controls[0]);

                // Closing the active part activates the remaining one before the closed event
                // fires. This gives activated second, then closed first, with no deactivated event
                // for the closed part.
                deck.Close(first);
                Assert.DoesNotContain(first, deck.SmartParts);
                Assert.False(deck.Controls.Contains(first));
                Assert.Same(second, deck.ActiveSmartPart);

                Assert.Equal(
                    new[] { "activated first", "deactivated first", "activated second", "deactivated second", "activated first", "activated second", "closed first" },
                    events);
            }
        }

        [Fact]
        public void ClosingCanBeCancelledAndUnknownSmartPartsAreRejected()
        {
            using (var deck = new DeckWorkspace())
            {
                var part = new UserControl();
                deck.Show(part);
                // A SmartPartClosing handler that sets Cancel keeps the part in the workspace when
                // Close is called.
                deck.SmartPartClosing += (s, e) => e.Cancel = true;

                deck.Close(part);

                Assert.Contains(part, deck.SmartParts);
                // Activating a part that was never shown throws InvalidOperationException. Calling
                // Show with something that is not a control throws ArgumentException.
                Assert.Throws<InvalidOperationException>(() => deck.Activate(new UserControl()));
                Assert.Throws<ArgumentException>(() => deck.Show("no control"));
            }
        }

        [Fact]
        public void DisposedSmartPartLeavesTheWorkspace()
        {
            using (var deck = new DeckWorkspace())
            {
                var part = new UserControl();
                bool closed = false;
                deck.Show(part);
                deck.SmartPartClosed += (s, e) => closed = e.SmartPart == part;

                // Disposing the control itself, without calling Close, removes it from the
                // workspace and raises SmartPartClosed for it.
                part.Dispose();

                Assert.True(closed);
                Assert.Empty(deck.SmartParts);
            }
        }

        [Fact]
        public void TabWorkspaceGivesEachSmartPartATabThatActivatesIt()
        {
            using (var form = new Form())
            {
                // a tab selected by the user: the tab control is on a shown window
                var tabs = new TabWorkspace();
                form.Controls.Add(tabs);
                form.Show();
                var first = new UserControl();
                var second = new UserControl();

                tabs.Show(first, new TabSmartPartInfo { Title = "Eins" });
                // Position Beginning inserts the second tab before the first, so the order is
                // Zwei, Eins, and the newly shown part becomes active.
                tabs.Show(second, new TabSmartPartInfo { Title = "Zwei", Position = TabPosition.Beginning });

                Assert.Equal(new[] { "Zwei", "Eins" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Same(second, tabs.ActiveSmartPart);

                // Index 1 is the Eins tab, so selecting it activates first.
                tabs.SelectedIndex = 1;
                Assert.Same(first, tabs.ActiveSmartPart);

                // Closing removes first's tab page, and second, on the only remaining page,
                // becomes active.
                tabs.Close(first);
                Assert.Single(tabs.TabPages);
                Assert.Same(second, tabs.ActiveSmartPart);
            }
        }

        [Fact]
        public void ZoneWorkspacePutsSmartPartsIntoTheirZone()
        {
            using (var zones = new ZoneWorkspace())
            {
                var left = new Panel { Name = "left" };
                var right = new Panel { Name = "right" };
                // The zones are the workspace's child controls, found by the Name given in
                // ZoneSmartPartInfo.
                zones.Controls.Add(left);
                zones.Controls.Add(right);
                var first = new UserControl();
                var second = new UserControl();

                zones.Show(first, new ZoneSmartPartInfo("right"));
                // A second part shown in the same zone replaces the first, which also leaves
                // SmartParts. A zone name that matches no child throws ArgumentException.
                zones.Show(second, new ZoneSmartPartInfo("right"));

                Assert.Same(second, right.Controls[0]);
                Assert.DoesNotContain(first, zones.SmartParts);
                Assert.Throws<ArgumentException>(() => zones.Show(new UserControl(), new ZoneSmartPartInfo("missing")));
            }
        }

        [Fact]
        public void WindowWorkspaceShowsASmartPartInItsOwnWindow()
        {
            using (var windows = new WindowWorkspace())
            {
                var part = new UserControl();
                var info = new WindowSmartPartInfo { Title = "Einstellungen", MaximizeBox = false, Size = new System.Drawing.Size(300, 200) };

                // The part is placed on a new Form that is shown at once, and the form takes its
                // caption and maximize box from the info.
                windows.Show(part, info);

                Form window = part.FindForm();
                Assert.NotNull(window);
                Assert.True(window.Visible);
                Assert.Equal("Einstellungen", window.Text);
                Assert.False(window.MaximizeBox);
                Assert.Same(part, windows.ActiveSmartPart);

                // Closing disposes that window as well as removing the part.
                windows.Close(part);
                Assert.True(window.IsDisposed);
                Assert.Empty(windows.SmartParts);
            }
        }

        [Fact]
        public void WindowWorkspaceSizesTheWindowFromTheViewOrItsInfo()
        {
            using (var windows = new WindowWorkspace())
            {
                var view = new UserControl { Size = new System.Drawing.Size(640, 420) };
                var sized = new UserControl();

                // Without a Size in the info, the window's client area matches the view's own 640
                // by 420 and the view keeps that size. With a Size of 500 by 300, the client area
                // takes the info's size instead.
                windows.Show(view, new WindowSmartPartInfo { Title = "Einstellungen" });
                windows.Show(sized, new WindowSmartPartInfo { Size = new System.Drawing.Size(500, 300) });

                Assert.Equal(new System.Drawing.Size(640, 420), view.FindForm().ClientSize);
                Assert.Equal(new System.Drawing.Size(640, 420), view.Size);
                Assert.Equal(new System.Drawing.Size(500, 300), sized.FindForm().ClientSize);
                windows.Close(view);
                windows.Close(sized);
            }
        }

        /// <summary>
        /// Maps any part other than first to second, which is enough for tests that use two parts.
        /// </summary>
        private static string Name(object smartPart, object first)
        {
            return smartPart == first ? "first" : "second";
        }
    }
}
