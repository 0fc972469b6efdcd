// Stand-in for the document management program (DokOrg) that the company analysis hands a document to: its work
// items publish the action "Torderel.Raltevan.ApplicationComponents.Anse.AnseAllgemeinDmsStart" with the action
// parameter of that key holding a list whose first element is the PDF file's path (AnseBaseWorkItem.DmsAufruf); the
// document management writes its answer into the list's first element: "-1" cancelled, "0" filed, "1" filed and
// opened. Here filing shows a dialog for the document's name (and whether to open it afterwards) and copies the file
// into the archive folder of appSetting "Torderel.Stubs.DokOrg.ArchivePath" (relative: beside the program). Without
// an archive folder, or when filing fails, the list stays as it was (the caller reports an error).
namespace Torderel.Stubs.DokOrg
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using Torderel.Framework.ActionModel;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.ServiceModel;

    /// <summary>Created when the plug-in is loaded, so that the action is routed to it from the start.</summary>
    [Service(typeof(Dokumentenablage), AddOnDemand = false)]
    public class Dokumentenablage
    {
        public const string DmsStartAction = "Torderel.Raltevan.ApplicationComponents.Anse.AnseAllgemeinDmsStart";
        public const string ArchivePathSetting = "Torderel.Stubs.DokOrg.ArchivePath";

        private readonly IActionManager actionManager;

        [InjectionConstructor]
        public Dokumentenablage([ServiceDependency] IActionManager actionManager)
        {
            this.actionManager = actionManager;
            actionManager.UpdateActionTargetRoutes(this);
        }

        /// <summary>The archive folder, null when none is set.</summary>
        public static string ArchivePath
        {
            get
            {
                string path = ConfigurationManager.AppSettings[ArchivePathSetting];
                return string.IsNullOrEmpty(path) ? null : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            }
        }

        [ActionTarget(DmsStartAction)]
        public void Ablegen()
        {
            var data = this.actionManager.GetActionParameter(DmsStartAction)?.Data as IList<string>;
            if (data == null || data.Count < 1 || !File.Exists(data[0]) || ArchivePath == null)
            {
                return;
            }

            using (var dialog = new AblageDialog(Path.GetFileNameWithoutExtension(data[0])))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    data[0] = "-1";
                    return;
                }

                Directory.CreateDirectory(ArchivePath);
                string target = Path.Combine(ArchivePath, dialog.Bezeichnung + Path.GetExtension(data[0]));
                for (int number = 2; File.Exists(target); number++)
                {
                    target = Path.Combine(ArchivePath, dialog.Bezeichnung + " (" + number.ToString(CultureInfo.InvariantCulture) + ")" + Path.GetExtension(data[0]));
                }

                File.Copy(data[0], target);
                data[0] = dialog.Oeffnen && Open(target) ? "1" : "0";
            }
        }

        /// <summary>Opens the filed document with the system's program for it; false when there is none.</summary>
        private static bool Open(string file)
        {
            try
            {
                Process.Start(file);
                return true;
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return false;
            }
        }

        /// <summary>The filing dialog: the document's name and whether to open it afterwards.</summary>
        private sealed class AblageDialog : Form
        {
            private readonly TextBox txtBezeichnung;
            private readonly CheckBox chkOeffnen;

            public AblageDialog(string bezeichnung)
            {
                Text = "Dokument ablegen";
                Width = 420;
                Height = 170;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterScreen;
                Controls.Add(new Label { Text = "Bezeichnung", Left = 10, Top = 14, Width = 90 });
                this.txtBezeichnung = new TextBox { Name = "txtBezeichnung", Text = bezeichnung, Left = 100, Top = 10, Width = 290 };
                this.chkOeffnen = new CheckBox { Name = "chkOeffnen", Text = "Dokument nach dem Ablegen öffnen", Left = 100, Top = 40, Width = 290 };
                var ablegen = new Button { Name = "btnAblegen", Text = "Ablegen", Left = 210, Top = 90, DialogResult = DialogResult.OK };
                var abbrechen = new Button { Name = "btnAbbrechen", Text = "Abbrechen", Left = 300, Top = 90, DialogResult = DialogResult.Cancel };
                Controls.AddRange(new Control[] { this.txtBezeichnung, this.chkOeffnen, ablegen, abbrechen });
                AcceptButton = ablegen;
                CancelButton = abbrechen;
            }

            public string Bezeichnung
            {
                get
                {
                    string name = this.txtBezeichnung.Text.Trim();
                    foreach (char invalid in Path.GetInvalidFileNameChars())
                    {
                        name = name.Replace(invalid, '_');
                    }

                    return name.Length == 0 ? "Dokument" : name;
                }
            }

            public bool Oeffnen => this.chkOeffnen.Checked;
        }
    }
}
