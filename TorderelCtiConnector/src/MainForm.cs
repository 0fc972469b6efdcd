using System;
using System.Windows.Forms;

namespace Torderel {
    public partial class MainForm : Form {
        private readonly TorderelCtiConnector mTorderel;

        //
        // P U B L I C
        //

        public MainForm() {
            InitializeComponent();

            // The form starts hidden so a stored sign-in can finish without the window ever
            // showing.
            FormHide();

            mTorderel = new TorderelCtiConnector();
            mTorderel.OnCloseApplication += this.CloseApplicationEvent;
            mTorderel.OnLanguageChanged += this.LanguageChangedEvent;
            mTorderel.OnSettingsChanged += this.SettingsChangedEvent;
            mTorderel.OnShowSignIn += this.ShowEvent;
            // Handlers are attached before Initialize so events raised during initialization are
            // not lost.
            mTorderel.Initialize();

            // The tick-boxes show the stored settings (see SettingsChangedEvent).
            this.SettingsChangedEvent(this, EventArgs.Empty);

            var info = mTorderel.GetSigninInfo();
            if (!string.IsNullOrEmpty(info.User)) {
                this.textBoxUser.Text = info.User;
                if (!string.IsNullOrEmpty(info.Password)) {
                    string aRessageOut = "";
                    // Only a stored password triggers an automatic sign-in; with just a user name
                    // the form opens prefilled.
                    if (!mTorderel.SignIn(info.User, info.Password, info.SigninMethod, ref aRessageOut)) {
                        this.SetMessage(true, !string.IsNullOrEmpty(aRessageOut) ? aRessageOut : mTorderel.Translate("Failed to sign in"));
                        FormShow();
                    } else {
                        // A successful automatic sign-in returns early and leaves the form hidden
                        // (FormShow below is skipped); the tick-boxes above are already loaded for
                        // when it is shown later, and Initialize applied the language.
                        return;
                    } // if (!mTorderel.SignIn(info.User, info.Password, info.SigninMethod, ref aRessageOut)) else
                } // if (!string.IsNullOrEmpty(info.Password))
            } // if (!string.IsNullOrEmpty(info.User))

            FormShow();

            ApplyCurrentLanguage();
        } // public MainForm()

        //
        // E V E N T S
        //

        private void buttonSignIn_Click(object sender, EventArgs e) {
            SignIn();
        }

        private void checkBoxWindowsStartup_CheckedChanged(object sender, EventArgs e) {
            mTorderel.SetWindowsStartup(checkBoxWindowsStartup.Checked);
        }

        private void checkBoxAutoRegister_CheckedChanged(object sender, EventArgs e) {
            mTorderel.SetAutoRegister(checkBoxAutoRegister.Checked);
        }

        private void labelProxy_Click(object sender, EventArgs e) {
            mTorderel.ShowProxyModal();
            // The proxy may have changed in the modal dialog, so the description is rebuilt
            // afterwards.
            this.labelProxy2.Text = GetProxyDescription();
        }

        private void textBoxPassword_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                // Avoid the 'ding' sound when 'Enter' is pressed.
                e.Handled = true;

                // Enter with an empty or whitespace-only password does nothing; the button still
                // signs in in that case.
                if (!string.IsNullOrEmpty(textBoxPassword.Text.Trim())) {
                    SignIn();
                } // if (!string.IsNullOrEmpty(textBoxPassword.Text.Trim()))
            } // if (e.KeyChar == '\r')
        } // private void textBoxPassword_KeyPress(object sender, KeyPressEventArgs e)

        private void textBoxPassword_TextChanged(object sender, EventArgs e) {
            SetMessage(false, mTorderel.Translate("Enter your credentials"));
        } // private void textBoxPassword_TextChanged(object sender, EventArgs e)

        private void textBoxUser_TextChanged(object sender, EventArgs e) {
            SetMessage(false, mTorderel.Translate("Enter your credentials"));
        } // private void textBoxUser_TextChanged(object sender, EventArgs e)

        /// <summary>
        /// Errors removing the tray icon are swallowed so they cannot block or abort closing.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            try {
                mTorderel.RemoveTrayIcon();
            } catch { 
            }
        }

        //
        // P R O T E C T E D
        //

        protected void ApplyCurrentLanguage() {
            this.Text = $"Contact Connect {mTorderel.Translate("Telephony Connector for TORDEREL")}";
            this.labelMessage.Text = mTorderel.Translate("Enter your credentials");
            this.textBoxUser.PlaceholderText = mTorderel.Translate("Email / Phone");
            this.textBoxPassword.PlaceholderText = mTorderel.Translate("Password");
            this.checkBoxAutoSignin.Text = mTorderel.Translate("Keep me signed in");
            this.checkBoxWindowsStartup.Text = mTorderel.Translate("Start automatically when I sign in to Windows");
            this.checkBoxAutoRegister.Text = mTorderel.Translate("Automatically register all calls");
            this.labelProxy.Text = mTorderel.Translate("Configure proxy");
            // labelProxy2 is placed right after labelProxy, because the translated text changes
            // labelProxy's width.
            this.labelProxy2.Left = this.labelProxy.Left + this.labelProxy.Width;
            this.labelProxy2.Text = GetProxyDescription();
            this.buttonSignIn.Text = mTorderel.Translate("Sign In");
        } // protected void ApplyCurrentLanguage()

        protected void FormHide() {
            this.Visible = false;
            this.ShowInTaskbar = false;
            // Opacity 0 as well as Visible false keeps the window from flashing if something makes
            // it visible.
            this.Opacity = 0.0d;
        }

        protected void FormShow() {
            this.Visible = true;
            this.ShowInTaskbar = true;
            this.Opacity = 1.0d;
        }

        protected string GetProxyDescription() {
            string aProxyUrl = mTorderel.ProxyUrl;
            return $"({(!string.IsNullOrEmpty(aProxyUrl) ? aProxyUrl : mTorderel.Translate("no proxy has been configured"))})";
        }

        protected void SetMessage(bool aError, string aMessage) {
            this.labelMessage.Text = aMessage;
            this.labelMessage.ForeColor = (aError ? System.Drawing.Color.Red : System.Drawing.Color.Black);
        }

        protected void SignIn() {
            // SignIn is always called with an empty method from this form, and that empty value is
            // what gets stored.
            string aMethod = "";
            string aUser = textBoxUser.Text.Trim();
            string aPassword = textBoxPassword.Text.Trim();
            string aRessageOut = "";
            SetMessage(false, $"{mTorderel.Translate("Signing in")}...");
            if (mTorderel.SignIn(aUser, aPassword, aMethod, ref aRessageOut)) {
                FormHide();

                // Without "Keep me signed in" the user name is still stored but the password is
                // blanked, so the next start prefills the user and does not sign in automatically.
                if (this.checkBoxAutoSignin.Checked) {
                    Models.SigninInfo info = new Models.SigninInfo() {
                        User = aUser,
                        Password = aPassword,
                        SigninMethod = aMethod,
                    };
                    mTorderel.SetSigninInfo(info);                    
                } else {
                    Models.SigninInfo info = new Models.SigninInfo() {
                        User = aUser,
                        Password = "",
                        SigninMethod = aMethod,
                    };
                    mTorderel.SetSigninInfo(info);
                }
            } else {
                SetMessage(true, !string.IsNullOrEmpty(aRessageOut) ? aRessageOut : mTorderel.Translate("Failed to sign in"));
            } // if (mTorderel.SignIn(aUser, aPassword, aMethod, ref aRessageOut)) else
        } // protected void SignIn()

        protected void CloseApplicationEvent(object? aSender, EventArgs aEventArgs) => this.Close();
        protected void LanguageChangedEvent(object? aSender, EventArgs aEventArgs) => this.ApplyCurrentLanguage();
        /// <summary>
        /// Loads the stored settings into the tick-boxes: each handler is detached while its value
        /// is loaded, otherwise setting Checked would write the same value straight back
        /// (SetWindowsStartup, SetAutoRegister).
        /// </summary>
        protected void SettingsChangedEvent(object? aSender, EventArgs aEventArgs) {
            this.checkBoxWindowsStartup.CheckedChanged -= this.checkBoxWindowsStartup_CheckedChanged;
            this.checkBoxWindowsStartup.Checked = mTorderel.GetWindowsStartup();
            this.checkBoxWindowsStartup.CheckedChanged += this.checkBoxWindowsStartup_CheckedChanged;

            this.checkBoxAutoRegister.CheckedChanged -= this.checkBoxAutoRegister_CheckedChanged;
            this.checkBoxAutoRegister.Checked = mTorderel.GetAutoRegister();
            this.checkBoxAutoRegister.CheckedChanged += this.checkBoxAutoRegister_CheckedChanged;
        }

        protected void ShowEvent(object? aSender, EventArgs aEventArgs) => FormShow();
    }
}
