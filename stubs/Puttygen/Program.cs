// Stand-in for the key generator PUTTYGEN.EXE that VVpro's certificate wizard starts with the PEM
// file of the BZSt certificate: converts the PEM key into a PuTTY key file (.ppk beside the PEM)
// with Debian's puttygen (package putty-tools). A key protected by a passphrase is asked for it
// (dialog); the PPK keeps the same passphrase. Exit code 0 = the PPK was written.
namespace Torderel.Stubs.Puttygen
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0 || !File.Exists(args[0]))
            {
                Console.Error.WriteLine("usage: PUTTYGEN.EXE <key.pem>");
                return 2;
            }

            string pem = Path.GetFullPath(args[0]);
            string ppk = Path.Combine(Path.GetDirectoryName(pem), Path.GetFileNameWithoutExtension(pem) + ".ppk");
            // Writes the PPK at once, without showing any window unless a passphrase is needed,
            // whereas PuTTYgen for Windows loads a key named on its command line into its window
            // and saves a PPK only when the user asks it to.
            if (Convert(pem, ppk, null) == 0)
            {
                return 0;
            }

            string passphrase = AskPassphrase();
            return passphrase == null ? 1 : Convert(pem, ppk, passphrase);
        }

        private static int Convert(string pem, string ppk, string passphrase)
        {
            string passFile = null;
            try
            {
                string arguments = "\"" + pem + "\" -O private -o \"" + ppk + "\"";
                if (passphrase != null)
                {
                    passFile = Path.GetTempFileName();
                    File.WriteAllText(passFile, passphrase + "\n");
                    arguments += " --old-passphrase \"" + passFile + "\" --new-passphrase \"" + passFile + "\"";
                }

                var start = new ProcessStartInfo("puttygen", arguments) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardError = true, RedirectStandardOutput = true };
                using (var process = Process.Start(start))
                {
                    process.StandardInput.Close();
                    Console.Error.Write(process.StandardError.ReadToEnd());
                    process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    return process.ExitCode;
                }
            }
            finally
            {
                if (passFile != null)
                {
                    File.Delete(passFile);
                }
            }
        }

        private static string AskPassphrase()
        {
            using (var form = new Form { Text = "PuTTY Key Generator", Width = 360, Height = 130, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen })
            {
                var label = new Label { Text = "Passphrase des Schlüssels:", Dock = DockStyle.Top };
                var box = new TextBox { UseSystemPasswordChar = true, Dock = DockStyle.Top };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(ok);
                form.Controls.Add(box);
                form.Controls.Add(label);
                form.AcceptButton = ok;
                return form.ShowDialog() == DialogResult.OK ? box.Text : null;
            }
        }
    }
}
