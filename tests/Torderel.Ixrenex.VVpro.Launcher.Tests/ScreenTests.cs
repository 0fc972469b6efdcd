using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Torderel.Framework.WorkItemModel;
using Torderel.Ixrenex.VVpro.Business;
using Xunit;
using ActionKeys = Torderel.Ixrenex.VVpro.Globals.ActionKeys;

// One program at a time: Mono's drawing library (libgdiplus with pango) is not safe for several UI threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>
    /// The launcher's program run in-process (in an application domain of the program's folder with the launcher's
    /// configuration, under the X display) and driven as a user does, by clicks from its start: here the navigation
    /// to the overviews, each checked for the client's data from the database.
    /// </summary>
    public class ScreenTests
    {
        private static readonly string ProgramFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin"));

        [Fact]
        public void NavigationEntriesShowTheClientsOverviewsFilteredAsChosen()
        {
            VVproDatabase.EnsureCreated();
            string guid = Guid.NewGuid().ToString();
            int mandant = new Random().Next(1000, 99999);
            var program = Driver(Path.Combine(ProgramFolder, "Torderel.Ixrenex.VVpro.Launcher.exe.config"));
            try
            {
                program.Start("ClientGuid=" + guid, "DataPath=/tmp/vvpro-launcher-test", "Year=2024", "Mandant=" + mandant, "Berater=4711");
                string id = VVproDatabase.Mysql("SELECT IdMandant FROM u_vsa_Mandant WHERE SddMandantGuId = '" + guid + "'");
                VVproDatabase.Mysql(
                    "INSERT INTO u_vsa_VVBeleg (IdMandant, ReferenceNumber, IdCountryISOCode, IssuingDate) VALUES (" + id + ", 'RE-" + mandant + "', 'AT', '2024-03-01');" +
                    "INSERT INTO u_vsa_VATRefundApplicationPackage (IdMandant, PaketName, SentDateTime) VALUES (" + id + ", 'Paket " + mandant + "', '2024-04-02 10:00:00');" +
                    "INSERT INTO u_vsa_VATRefundApplication (IdMandant, IdCountryISOCode, Typ, ReferenceNumber) VALUES (" + id + ", 'AT', 'Erstantrag', 'A-" + mandant + "')");

                // The receipts: the receipt opened by Enter on its row; the overview shown again from it by a click on its
                // entry; the sent ones without the receipt not sent.
                Assert.Contains("RE-" + mandant, program.Navigate(ActionKeys.Filter_Belege_Alle, "BelegDarstellungView", "RE-" + mandant));
                program.MouseClick("BelegDarstellungView", "RE-" + mandant);
                X11Windows.Key("Return");
                Assert.Contains("RE-" + mandant, program.Texts("BelegNeuView", "RE-" + mandant));
                Assert.Equal("BelegNeuView", program.Shown());
                program.MouseClick("NavigationView", ActionKeys.Filter_Belege_Alle);
                Assert.Equal("BelegDarstellungView", program.Shown());
                Assert.DoesNotContain("RE-" + mandant, program.Navigate(ActionKeys.Filter_Belege_Uebermittelt, "BelegDarstellungView", "Übermittelte Belege"));

                // The packages (the sent one not among those not sent); the protocols, their overview opened with the
                // entry's filter, the one not fetched not among those fetched; the applications (none sent).
                Assert.Contains("Paket " + mandant, program.Navigate(ActionKeys.Filter_Antragspakete_Alle, "AntragspaketDarstellungView", "Paket " + mandant));
                Assert.DoesNotContain("Paket " + mandant, program.Navigate(ActionKeys.Filter_Antragspakete_nichtUebermittelt, "AntragspaketDarstellungView", "Nicht übermittelte Antragspakete"));
                string[] protocols = program.Navigate(ActionKeys.Filter_Protokoll_NichtAbgerufen, "BzstProtocolViewView", "Paket " + mandant);
                Assert.Contains("Nicht abgerufene Protokolle", protocols);
                Assert.Contains("Paket " + mandant, protocols);
                Assert.Equal("BzstProtocolViewView", program.Shown());
                Assert.DoesNotContain("Paket " + mandant, program.Navigate(ActionKeys.Filter_Protokoll_Abgerufen, "BzstProtocolViewView", "Abgerufene Protokolle"));
                Assert.Contains("A-" + mandant, program.Navigate(ActionKeys.Filter_Antraege_Alle, "AntragDarstellungView", "A-" + mandant));
                Assert.Equal("AntragDarstellungView", program.Shown());
                Assert.DoesNotContain("A-" + mandant, program.Navigate(ActionKeys.Filter_Antraege_Uebermittelt, "AntragDarstellungView", "Übermittelte Anträge"));
            }
            finally
            {
                program.Stop();
            }
        }

        /// <summary>The launcher's program started for the client of the guid and number (2019, in German); the client's id.</summary>
        internal static ProgramDriver StartGerman(string guid, int mandant, out string id)
        {
            VVproDatabase.EnsureCreated();
            var program = Driver(Path.Combine(ProgramFolder, "Torderel.Ixrenex.VVpro.Launcher.exe.config"));
            program.Culture = "de-DE";
            try
            {
                program.Start("ClientGuid=" + guid, "DataPath=/tmp/vvpro-launcher-test", "Year=2019", "Mandant=" + mandant, "Berater=4711");
                id = VVproDatabase.Mysql("SELECT IdMandant FROM u_vsa_Mandant WHERE SddMandantGuId = '" + guid + "'");
                return program;
            }
            catch
            {
                program.Stop();
                throw;
            }
        }

        /// <summary>The driver of the launcher's program in an application domain of the program's folder with the configuration file.</summary>
        internal static ProgramDriver Driver(string configurationFile)
        {
            var domain = AppDomain.CreateDomain("VVpro", null, new AppDomainSetup
            {
                ApplicationBase = ProgramFolder,
                ConfigurationFile = configurationFile,
            });
            return (ProgramDriver)domain.CreateInstanceFromAndUnwrap(typeof(ProgramDriver).Assembly.Location, typeof(ProgramDriver).FullName);
        }

        /// <summary>The launcher's configuration with the app settings added, as a file of its own.</summary>
        internal static string Configuration(params string[] keysAndValues)
        {
            var config = System.Xml.Linq.XDocument.Load(Path.Combine(ProgramFolder, "Torderel.Ixrenex.VVpro.Launcher.exe.config"));
            var appSettings = config.Root.Element("appSettings");
            for (int i = 0; i < keysAndValues.Length; i += 2)
            {
                appSettings.Add(new System.Xml.Linq.XElement("add", new System.Xml.Linq.XAttribute("key", keysAndValues[i]), new System.Xml.Linq.XAttribute("value", keysAndValues[i + 1])));
            }

            string file = Path.Combine(Path.GetTempPath(), "vvpro-launcher-" + Guid.NewGuid().ToString("N") + ".config");
            config.Save(file);
            return file;
        }

        /// <summary>Runs the launcher's program in its application domain and drives it on its UI thread.</summary>
        public sealed class ProgramDriver : MarshalByRefObject
        {
            /// <summary>The seconds the driver waits at most for a screen, control, text or message to show (a busy machine shows them late).</summary>
            private const int Patience = 60;

            private object program;
            private Form shell;
            private Thread thread;

            /// <summary>The culture of the program's UI thread (a German user's by default of the machine's).</summary>
            public string Culture { get; set; }

            public void Start(params string[] arguments)
            {
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                Type type = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Torderel.Ixrenex.VVpro.Launcher.exe")).GetType("Torderel.Ixrenex.VVpro.Launcher.Program", true);
                type.GetField("commandLineArguments", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, arguments);
                this.program = Activator.CreateInstance(type, true);
                Exception failure = null;
                var thread = new Thread(() =>
                {
                    try
                    {
                        type.GetMethod("Run").Invoke(this.program, null);
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                }) { IsBackground = true };
                if (this.Culture != null)
                {
                    thread.CurrentCulture = thread.CurrentUICulture = new System.Globalization.CultureInfo(this.Culture);
                }

                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                this.thread = thread;
                DateTime end = DateTime.UtcNow.AddSeconds(Patience);
                while (this.shell == null && failure == null && DateTime.UtcNow < end)
                {
                    Thread.Sleep(250);
                    var main = this.Root?.WorkItems?.FindByType<Torderel.Ixrenex.VVpro.Presentation.VVproMainWorkItem>().FirstOrDefault();
                    if (main?.MainView != null)
                    {
                        this.shell = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.IsHandleCreated);
                    }
                }

                if (this.shell == null)
                {
                    throw new InvalidOperationException("the main screen was not shown: " + failure + "; root " + (this.Root != null) + ", work items " + (this.Root == null ? string.Empty : string.Join(", ", this.Root.WorkItems.Select(w => w.Key + "=" + w.Value.GetType().Name))) + ", forms " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.Text + "/" + f.Visible)));
                }
            }

            private WorkItem Root => (WorkItem)this.program?.GetType().GetProperty("RootWorkItem").GetValue(this.program);

            /// <summary>
            /// The settings, opened as a user does: the application shown (else the main screen's new one), its applicant's
            /// business card double-clicked; then the page of the node key chosen in their tree by a click.
            /// </summary>
            public void ShowSettingsPage(string nodeKey)
            {
                if (this.Shown() != "AntragNeuView")
                {
                    this.Click("AntragDarstellungView", "ellNeuerAntrag");
                    this.TextsOf("AntragNeuView", "Erstattungsstaat:");
                }

                this.MouseClick("AntragNeuView", "bcApplicant", 2);
                this.TextsOf("EinstellungenView", "Übernehmen");
                this.MouseClick("EinstellungenView", nodeKey);
            }

            /// <summary>Clicks the button or link of the name in the view of the type name (not waiting for what the click opens modally).</summary>
            public void Click(string viewName, string controlName)
            {
                Control control = null;
                this.OnUi(() => control = this.Find(viewName, controlName));
                this.shell.BeginInvoke(new Action(() =>
                {
                    if (control is LinkLabel link)
                    {
                        typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links.Count > 0 ? link.Links[0] : null) });
                    }
                    else
                    {
                        ((Button)control).PerformClick();
                    }
                }));
                Thread.Sleep(300);
            }

            /// <summary>Whether the control of the name in the view of the type name is shown and enabled (a text field: not read-only).</summary>
            public bool Usable(string viewName, string controlName)
            {
                bool usable = false;
                this.OnUi(() =>
                {
                    var control = this.Find(viewName, controlName);
                    usable = control.Visible && control.Enabled && !(control is TextBoxBase field && field.ReadOnly);
                });
                return usable;
            }

            /// <summary>
            /// Clicks (twice: double-clicks) with the mouse, as a user (XTest), the middle of the control of the name in the
            /// view of the type name (of a link: of its text), else of the tree node of that key in it, else of the grid cell
            /// showing that text (with checkBox: of its row's check box cell); a control hidden there is not hit.
            /// </summary>
            public void MouseClick(string viewName, string name, int clicks = 1, uint button = 1, bool checkBox = false)
            {
                var point = System.Drawing.Point.Empty;
                this.OnUi(() =>
                {
                    var controls = All(this.Find(viewName)).ToList();
                    var owner = controls.FirstOrDefault(c => c.Name == name);
                    var bounds = owner == null ? System.Drawing.Rectangle.Empty : new System.Drawing.Rectangle(System.Drawing.Point.Empty, owner is LinkLabel ? new System.Drawing.Size(Math.Min(owner.Width, owner.PreferredSize.Width), owner.Height) : owner.Size);
                    foreach (var tree in controls.OfType<TreeView>().Where(t => owner == null && t.Nodes.Find(name, true).Length > 0))
                    {
                        owner = tree;
                        bounds = tree.Nodes.Find(name, true)[0].Bounds;
                    }

                    foreach (var grid in controls.OfType<DataGridView>().Where(g => owner == null))
                    {
                        var cell = grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).FirstOrDefault(c => Convert.ToString(c.Value) == name);
                        cell = cell != null && checkBox ? cell.OwningRow.Cells.Cast<DataGridViewCell>().First(c => c.OwningColumn is DataGridViewCheckBoxColumn) : cell;
                        if (cell != null)
                        {
                            owner = grid;
                            bounds = grid.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, true);
                        }
                    }

                    point = (owner ?? throw new NotShownException(viewName + " " + name)).PointToScreen(new System.Drawing.Point(bounds.X + (bounds.Width / 2), bounds.Y + (bounds.Height / 2)));
                });
                X11Windows.Click(point.X, point.Y, clicks, button);
            }

            /// <summary>Clicks the navigation's entry; the texts the overview of the name shows (once the expected one is among them, at most the patience).</summary>
            public string[] Navigate(string entryKey, string viewName, string expected)
            {
                this.MouseClick("NavigationView", entryKey);
                return this.Texts(viewName, expected);
            }

            /// <summary>The type name of the screen the shell shows (on top of its content), once it is the expected one (at most the patience).</summary>
            public string Shown(string expected = null)
            {
                string shown = null;
                DateTime end = DateTime.UtcNow.AddSeconds(Patience);
                do
                {
                    Thread.Sleep(100);
                    this.OnUi(() =>
                    {
                        var active = ((Torderel.Framework.PresentationModel.Workspaces.IWorkspace)this.shell).ActiveSmartPart;
                        shown = ((active as Torderel.Framework.PresentationModel.SmartParts.ISmartPart)?.PlatformObject ?? active)?.GetType().Name;
                    });
                }
                while (expected != null && shown != expected && DateTime.UtcNow < end);
                return shown;
            }

            /// <summary>The shell's window put at the screen's top left corner in the size (as the user moves and sizes it).</summary>
            public void Resize(int width, int height)
            {
                this.OnUi(() => this.shell.Bounds = new System.Drawing.Rectangle(0, 0, width, height));
            }

            /// <summary>Selects the row of the grid of the name that shows the text (as a click on it does).</summary>
            public void Select(string viewName, string gridName, string rowText)
            {
                this.OnUi(() =>
                {
                    var grid = (DataGridView)this.Find(viewName, gridName);
                    var row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) == rowText));
                    grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    row.Selected = true;
                });
            }

            /// <summary>Double-clicks the row of the grid of the name that shows the text.</summary>
            public void DoubleClick(string viewName, string gridName, string rowText)
            {
                this.OnUi(() =>
                {
                    var grid = (DataGridView)this.Find(viewName, gridName);
                    var cell = grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).First(c => Convert.ToString(c.Value) == rowText);
                    grid.CurrentCell = cell;
                    typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(cell.ColumnIndex, cell.RowIndex) });
                });
            }

            /// <summary>Chooses the node of the key in the tree of the view (the page it stands for is shown).</summary>
            public void ChooseNode(string viewName, string nodeKey)
            {
                this.OnUi(() => All(this.Find(viewName)).OfType<Torderel.Framework.Windows.Controls.ExtendedTree>().First().GetNodeByKey(nodeKey).Selected = true);
            }

            /// <summary>Chooses the entry of the index in the combo box of the name.</summary>
            public void Choose(string viewName, string comboName, int index)
            {
                this.OnUi(() => ((ComboBox)this.Find(viewName, comboName)).SelectedIndex = index);
            }

            /// <summary>Chooses the entry shown as the text in the combo box of the name.</summary>
            public void Choose(string viewName, string comboName, string text)
            {
                this.OnUi(() => { var combo = (ComboBox)this.Find(viewName, comboName); combo.SelectedIndex = combo.FindStringExact(text); });
            }

            /// <summary>Presses the keys on the control of the name (its key-down handlers run).</summary>
            public void Press(string viewName, string controlName, Keys keys) => this.Raise(viewName, controlName, "OnKeyDown", new KeyEventArgs(keys));

            /// <summary>Leaves the field of the name (its leave handlers run, as when the user moves on).</summary>
            public void Leave(string viewName, string fieldName) => this.Raise(viewName, fieldName, "OnLeave", EventArgs.Empty);

            private void Raise(string viewName, string controlName, string method, EventArgs args)
            {
                this.OnUi(() => typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.Find(viewName, controlName), new object[] { args }));
            }

            /// <summary>The text the control of the name shows (a collapsible panel: its caption; a business card: its text area's).</summary>
            public string Text(string viewName, string controlName)
            {
                string text = null;
                this.OnUi(() =>
                {
                    var control = this.Find(viewName, controlName);
                    text = control is Torderel.Framework.Windows.Controls.ExtendedCollapsiblePanel panel ? panel.Caption
                        : control is Torderel.Framework.Windows.Controls.ExtendedBusinessCard card ? card.TextArea.Text : control.Text;
                });
                return text;
            }

            /// <summary>Whether the check box of the name is ticked.</summary>
            public bool Checked(string viewName, string checkBoxName)
            {
                bool ticked = false;
                this.OnUi(() => ticked = ((CheckBox)this.Find(viewName, checkBoxName)).Checked);
                return ticked;
            }

            /// <summary>Whether the row of the grid of the name that shows the text is drawn in bold.</summary>
            public bool Bold(string viewName, string gridName, string rowText)
            {
                bool bold = false;
                this.OnUi(() => bold = ((DataGridView)this.Find(viewName, gridName)).Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) == rowText)).InheritedStyle.Font?.Bold == true);
                return bold;
            }

            /// <summary>Types the text into the field of the name (leaving it, as the user moves on).</summary>
            public void Type(string viewName, string fieldName, string text)
            {
                this.OnUi(() =>
                {
                    var field = this.Find(viewName, fieldName);
                    field.Text = text;
                    foreach (Binding binding in field.DataBindings)
                    {
                        binding.WriteValue();
                    }
                });
            }

            /// <summary>Sets the state key of the work item of the view's controller to the value (as the business logic reports to it).</summary>
            public void Report(string viewName, string key, object value)
            {
                this.OnUi(() => ((Torderel.Framework.PresentationModel.Controller)this.Find(viewName).GetType().GetProperty("Controller").GetValue(this.Find(viewName))).WorkItem.State[key] = value);
            }

            /// <summary>Ticks the check box of the name.</summary>
            public void Tick(string viewName, string checkBoxName)
            {
                this.OnUi(() => ((CheckBox)this.Find(viewName, checkBoxName)).Checked = true);
            }

            /// <summary>Ticks the rows of the grid of the name that show the text (in the grid's check box column).</summary>
            public void TickRows(string viewName, string gridName, string text)
            {
                this.OnUi(() =>
                {
                    var grid = (DataGridView)this.Find(viewName, gridName);
                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        if (row.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) == text))
                        {
                            row.Cells.Cast<DataGridViewCell>().First(c => c.OwningColumn is DataGridViewCheckBoxColumn).Value = true;
                        }
                    }
                });
            }

            /// <summary>
            /// Right-clicks the row of the grid of the name that shows the text (with the row of the other text also selected
            /// where one is given) and clicks the entry of the key in the context menu that opens (with the mouse, as a user; not
            /// waiting for what it opens modally); the entry's text.
            /// </summary>
            public string ContextMenu(string viewName, string gridName, string rowText, string entryKey, string alsoSelected = null)
            {
                this.MouseClick(viewName, rowText, 1, 3);
                ToolStripItem entry = null;
                var point = System.Drawing.Point.Empty;
                for (int i = 0; i < Patience * 5 && entry == null; i++)
                {
                    this.OnUi(() =>
                    {
                        var grid = (DataGridView)this.Find(viewName, gridName);
                        var menu = grid.ContextMenuStrip;
                        grid.Rows.Cast<DataGridViewRow>().Where(r => menu.Visible && alsoSelected != null && r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) == alsoSelected)).ToList().ForEach(r => r.Selected = true);
                        entry = menu.Visible ? menu.Items.Cast<ToolStripItem>().First(item => item.Name == entryKey) : null;
                        this.EntryEnabled = entry?.Enabled == true;
                        point = entry == null ? point : menu.PointToScreen(new System.Drawing.Point(entry.Bounds.X + (entry.Bounds.Width / 2), entry.Bounds.Y + (entry.Bounds.Height / 2)));
                    });
                    Thread.Sleep(entry == null ? 200 : 0);
                }

                X11Windows.Click(point.X, point.Y, 1);
                return entry.Text;
            }

            /// <summary>Whether the entry that <see cref="ContextMenu"/> last clicked was enabled (not greyed).</summary>
            public bool EntryEnabled { get; private set; }

            /// <summary>The texts of the message box shown (at most the seconds), answered with its button of the result; null when none comes.</summary>
            public string[] Answer(DialogResult answer, int seconds = 10)
            {
                string[] texts = null;
                DateTime end = DateTime.UtcNow.AddSeconds(seconds);
                while (texts == null && DateTime.UtcNow < end)
                {
                    Thread.Sleep(200);
                    this.OnUi(() =>
                    {
                        var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                        if (box != null)
                        {
                            var message = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) as string;
                            texts = All(box).Select(c => c.Text).Concat(new[] { box.Text, message }).ToArray();
                            var names = new Dictionary<DialogResult, string> { { DialogResult.Yes, "Ja" }, { DialogResult.No, "Nein" }, { DialogResult.OK, "OK" }, { DialogResult.Cancel, "Abbrechen" } };
                            var button = All(box).OfType<Button>().FirstOrDefault(b => b.DialogResult == answer || b.Text.Replace("&", string.Empty) == answer.ToString() || b.Text.Replace("&", string.Empty) == names[answer]);
                            if (button != null)
                            {
                                button.PerformClick();
                            }
                            else
                            {
                                box.Close();
                            }
                        }
                    });
                }

                return texts;
            }

            /// <summary>
            /// Chooses the file in the file dialog shown (at most the patience): its name typed into the dialog's file name box, then
            /// the dialog's open (or save) button; the names of the dialog's controls (for a failure) when there is none.
            /// </summary>
            public string ChooseFile(string path)
            {
                string controls = null;
                DateTime end = DateTime.UtcNow.AddSeconds(Patience);
                while (controls == null && DateTime.UtcNow < end)
                {
                    Thread.Sleep(200);
                    this.OnUi(() =>
                    {
                        var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                        if (dialog != null)
                        {
                            controls = string.Join("|", All(dialog).Select(c => c.GetType().Name + ":" + c.Name + ":" + c.Text));
                            var name = All(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
                            var open = All(dialog).OfType<Button>().FirstOrDefault(b => new[] { "Open", "Öffnen", "Save", "Speichern" }.Contains(b.Text.Replace("&", string.Empty)));
                            if (name != null && open != null)
                            {
                                name.Text = path;
                                open.PerformClick();
                                controls = string.Empty;
                            }
                        }
                    });
                }

                return controls;
            }

            /// <summary>The texts of the message box shown (at most the patience), which is then closed; null when none comes.</summary>
            public string[] CloseMessage()
            {
                string[] texts = null;
                DateTime end = DateTime.UtcNow.AddSeconds(Patience);
                while (texts == null && DateTime.UtcNow < end)
                {
                    Thread.Sleep(200);
                    this.OnUi(() =>
                    {
                        var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                        if (box != null)
                        {
                            // Mono's message box draws its text itself.
                            var message = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) as string;
                            texts = All(box).Select(c => c.Text).Concat(new[] { box.Text, message }).ToArray();
                            box.Close();
                        }
                    });
                }

                return texts;
            }

            /// <summary>Whether the view of the type name is gone from the screen (waiting at most the patience for it to go).</summary>
            public bool Gone(string viewName)
            {
                bool shown = true;
                for (int i = 0; i < Patience * 5 && shown; i++)
                {
                    Thread.Sleep(200);
                    this.OnUi(() => shown = View(viewName) is Control view && view.Visible && view.FindForm()?.Visible == true);
                }

                return !shown;
            }

            /// <summary>The texts of the view of the type name once the expected one is among them (at most the patience).</summary>
            public string[] Texts(string viewName, string expected) => this.TextsOf(viewName, expected);

            private string[] TextsOf(string viewName, string expected)
            {
                string[] texts = null;
                DateTime end = DateTime.UtcNow.AddSeconds(Patience);
                do
                {
                    Thread.Sleep(200);
                    this.OnUi(() => texts = Texts(View(viewName)));
                }
                while ((texts == null || !texts.Contains(expected)) && DateTime.UtcNow < end);
                return texts;
            }

            public void Stop()
            {
                try
                {
                    if (this.shell != null && this.shell.IsHandleCreated && this.Root != null)
                    {
                        // A dialog left open (the transmission, a failed test's message) first: the shell closes only behind it.
                        this.OnUi(() => Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.InvokeRequired).ToList().ForEach(f => f.Close()));
                        this.OnUi(() => this.Root.Services.Get<ITorderelManager>(true).ExitApplication(null));
                    }
                }
                finally
                {
                    // The program's UI thread ends before another program starts (the drawing library is used by one at a time).
                    this.thread?.Join(TimeSpan.FromSeconds(5));

                    // Its windows leave the display, though its domain and the domain's connection to the display stay: those of
                    // a program that does not answer are unmapped, and what it last asked of the display (its windows destroyed)
                    // is sent, which its ended thread left unsent.
                    var display = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11")?.GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static);
                    if (display?.GetValue(null) is IntPtr connection && connection != IntPtr.Zero)
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.IsHandleCreated).ToList())
                        {
                            // The form's window lies in the frame the program made for it, a top-level window.
                            XQueryTree(connection, form.Handle, out IntPtr root, out IntPtr frame, out IntPtr children, out int count);
                            XUnmapWindow(connection, frame);
                        }

                        XFlush(connection);
                    }
                }
            }

            [System.Runtime.InteropServices.DllImport("libX11")]
            private static extern int XFlush(IntPtr display);

            [System.Runtime.InteropServices.DllImport("libX11")]
            private static extern int XUnmapWindow(IntPtr display, IntPtr window);

            [System.Runtime.InteropServices.DllImport("libX11")]
            private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);

            /// <summary>Runs the action (one without captures: it runs in the program's domain) with the view on the program's UI thread once the view's window has closed.</summary>
            public void WhenClosed(string viewName, Action<Control> action)
            {
                this.OnUi(() =>
                {
                    var view = this.Find(viewName);
                    view.FindForm().FormClosed += (sender, e) => action(view);
                });
            }

            /// <summary>Runs the action on the program's UI thread; again while a view or control it looks for is not shown yet (at most the patience).</summary>
            private void OnUi(Action action)
            {
                Exception failure = null;
                DateTime end = DateTime.UtcNow.AddSeconds(Patience);
                do
                {
                    Thread.Sleep(failure == null ? 0 : 200);
                    failure = null;
                    var call = this.shell.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            action();
                        }
                        catch (Exception e)
                        {
                            failure = e;
                        }
                    }));
                    if (!call.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(Patience)))
                    {
                        throw new TimeoutException("the program does not answer");
                    }
                }
                while (failure is NotShownException && DateTime.UtcNow < end);
                if (failure != null)
                {
                    throw new InvalidOperationException(failure.ToString());
                }
            }

            /// <summary>The view of the type name shown in the shell (null when none is).</summary>
            private Control View(string typeName)
            {
                return Application.OpenForms.Cast<Form>().SelectMany(All).FirstOrDefault(c => c.GetType().Name == typeName);
            }

            /// <summary>The control of the name in the view of the type name (without a name: the view); NotShownException while there is none.</summary>
            private Control Find(string viewName, string controlName = null)
            {
                return (View(viewName) is Control view ? All(view).FirstOrDefault(c => controlName == null || c.Name == controlName) : null) ?? throw new NotShownException(viewName + " " + controlName);
            }

            private sealed class NotShownException : Exception
            {
                public NotShownException(string what) : base(what + " is not shown") { }
            }

            private static IEnumerable<Control> All(Control control)
            {
                yield return control;
                foreach (Control child in control.Controls)
                {
                    foreach (Control inner in All(child))
                        yield return inner;
                }
            }

            /// <summary>The texts the view shows: its controls' texts and its grids' cells.</summary>
            private static string[] Texts(Control view)
            {
                if (view == null)
                {
                    return null;
                }

                var texts = new List<string>();
                foreach (Control control in All(view))
                {
                    texts.Add(control.Text);
                    if (control is DataGridView grid)
                    {
                        foreach (DataGridViewRow row in grid.Rows)
                        {
                            foreach (DataGridViewCell cell in row.Cells)
                                texts.Add(Convert.ToString(cell.Value));
                        }
                    }
                }

                return texts.ToArray();
            }
        }
    }
}
