/*
 * Tests the shell's command bar and status bar hosts on a plain form. Bars are docked into the
 * form the host is attached to, and their controls and panels are made from templates. Later
 * changes to a template's text or enabled state show in the controls made from it, and a popup
 * template lists the templates referenced into it. Clicking a control raises the host event with
 * RunCommand and its template, and removing a template removes its controls and references.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.PresentationModel.CommandBars;
using Torderel.Framework.PresentationModel.StatusBars;
using StatusBarPanelStyle = Torderel.Framework.PresentationModel.StatusBars.StatusBarPanelStyle;
using Torderel.Framework.Windows.Forms.CommandBars;
using Torderel.Framework.Windows.Forms.StatusBars;
using Xunit;

namespace Torderel.Framework.Windows.Forms.Tests
{
    /// <summary>
    /// The shell's command bar and status bar hosts: bars docked into the window, controls made from templates.
    /// </summary>
    public class HostTests
    {
        [Fact]
        public void CommandBarButtonsFollowTheirTemplateAndRunItsCommand()
        {
            using (var form = new Form())
            {
                // Attaching before any bar exists means new bars are docked into this form.
                var host = new CommandBarHost("shell.CommandBarHost");
                host.Attach(form);
                ICommandBar toolBar = host.AddNewCommandBar("standard", CommandBarStyle.ToolBar);
                ICommandBarControlTemplate save = host.AddNewControlTemplate("Factoring.Save", "Speichern", CommandBarControlTemplateStyle.PushButton);
                ICommandBarControlTemplate file = host.AddNewControlTemplate("Factoring.File", "Datei", CommandBarControlTemplateStyle.PopupMenu);
                // References Save into File, so File's drop-down lists Save.
                host.AddControlTemplateReference("Factoring.File", "Factoring.Save");
                var run = new List<string>();
                // Every host event is logged as its event type and template key.
                host.CommandBarHostEvent += (s, e) => run.Add(e.EventType + " " + e.ControlTemplate.Key);

                ICommandBarControl button = toolBar.AddNewControl(save);
                // File is inserted before the Save button, giving the order Datei, Sichern.
                toolBar.AddNewControlBefore(file, button);
                // Changed after the button exists: the text and the disabled state must still
                // reach it.
                save.Text = "Sichern";
                save.Enabled = false;

                // PlatformObject is the Windows Forms ToolStrip behind the bar.
                var strip = (ToolStrip)toolBar.PlatformObject;
                Assert.Same(form, strip.Parent);
                Assert.Equal(new[] { "Datei", "Sichern" }, strip.Items.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.False(strip.Items[1].Enabled);
                Assert.Equal(new[] { "Sichern" }, ((ToolStripDropDownItem)strip.Items[0]).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

                // Re-enabled before the click, so the click raises the command.
                save.Enabled = true;
                strip.Items[1].PerformClick();
                // Removing the Save template removes its button, leaving only File, and removes it
                // from File's references.
                host.RemoveControlTemplate(save);

                Assert.Equal(new[] { "RunCommand Factoring.Save" }, run);
                Assert.Single(toolBar.Controls);
                Assert.Empty(file.ControlTemplates);
            }
        }

        [Fact]
        public void StatusBarPanelsFollowTheirTemplateWhileAttached()
        {
            using (var form = new Form())
            {
                // The status bar is added before Attach and still ends up in the form.
                var host = new StatusBarHost("shell.StatusBarHost", null);
                IStatusBar bar = host.AddNewStatusBar("main", "Hauptstatus");
                host.Attach(form);
                IStatusBarPanelTemplate user = host.AddNewPanelTemplate("Factoring.User", StatusBarPanelStyle.Label);
                user.Text = "Benutzer: Meier";

                // While attached to its template, the panel takes on each new template text.
                IStatusBarPanel panel = bar.AddNewPanel(user);
                user.Text = "Benutzer: Schulz";
                Assert.Equal("Benutzer: Schulz", panel.Text);

                // Once detached, the panel keeps its last text and ignores later template changes.
                panel.IsAttachedToTemplate = false;
                user.Text = "Benutzer: Wagner";

                Assert.Equal("Benutzer: Schulz", panel.Text);
                // The bar's control is parented to the form although the bar was created before
                // Attach.
                Assert.Same(form, ((Control)bar.PlatformObject).Parent);
            }
        }
    }
}
