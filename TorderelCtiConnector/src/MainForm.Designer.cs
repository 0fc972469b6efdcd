using System.Windows.Forms;

namespace Torderel
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            buttonSignIn = new Button();
            textBoxUser = new TextBox();
            textBoxPassword = new TextBox();
            pictureBoxLogo = new PictureBox();
            labelMessage = new Label();
            checkBoxAutoSignin = new CheckBox();
            checkBoxWindowsStartup = new CheckBox();
            checkBoxAutoRegister = new CheckBox();
            labelProxy = new Label();
            labelProxy2 = new Label();
            ((System.ComponentModel.ISupportInitialize)pictureBoxLogo).BeginInit();
            SuspendLayout();
            // 
            // buttonSignIn
            // 
            buttonSignIn.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            buttonSignIn.Location = new System.Drawing.Point(38, 398);
            buttonSignIn.Name = "buttonSignIn";
            buttonSignIn.Size = new System.Drawing.Size(341, 42);
            buttonSignIn.TabIndex = 4;
            buttonSignIn.Text = "Sign In";
            buttonSignIn.UseVisualStyleBackColor = true;
            buttonSignIn.Click += buttonSignIn_Click;
            // 
            // textBoxUser
            // 
            textBoxUser.Location = new System.Drawing.Point(38, 236);
            textBoxUser.Name = "textBoxUser";
            textBoxUser.PlaceholderText = "Email / Phone";
            textBoxUser.Size = new System.Drawing.Size(341, 23);
            textBoxUser.TabIndex = 1;
            textBoxUser.TextChanged += textBoxUser_TextChanged;
            // 
            // textBoxPassword
            // 
            textBoxPassword.Location = new System.Drawing.Point(38, 265);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.PasswordChar = '*';
            textBoxPassword.PlaceholderText = "Password";
            textBoxPassword.Size = new System.Drawing.Size(341, 23);
            textBoxPassword.TabIndex = 2;
            textBoxPassword.TextChanged += textBoxPassword_TextChanged;
            textBoxPassword.KeyPress += textBoxPassword_KeyPress;
            // 
            // pictureBoxLogo
            // 
            pictureBoxLogo.Image = (System.Drawing.Image)resources.GetObject("pictureBoxLogo.Image");
            pictureBoxLogo.Location = new System.Drawing.Point(133, 33);
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.Size = new System.Drawing.Size(150, 148);
            pictureBoxLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxLogo.TabIndex = 7;
            pictureBoxLogo.TabStop = false;
            // 
            // labelMessage
            // 
            labelMessage.Location = new System.Drawing.Point(38, 199);
            labelMessage.Name = "labelMessage";
            labelMessage.Size = new System.Drawing.Size(341, 34);
            labelMessage.TabIndex = 8;
            labelMessage.Text = "Enter your credentials";
            labelMessage.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // checkBoxAutoSignin
            // 
            checkBoxAutoSignin.AutoSize = true;
            checkBoxAutoSignin.Checked = true;
            checkBoxAutoSignin.CheckState = CheckState.Checked;
            checkBoxAutoSignin.Location = new System.Drawing.Point(38, 294);
            checkBoxAutoSignin.Name = "checkBoxAutoSignin";
            checkBoxAutoSignin.Size = new System.Drawing.Size(123, 19);
            checkBoxAutoSignin.TabIndex = 3;
            checkBoxAutoSignin.Text = "Keep me signed in";
            checkBoxAutoSignin.UseVisualStyleBackColor = true;
            // 
            // checkBoxWindowsStartup
            // 
            checkBoxWindowsStartup.AutoSize = true;
            checkBoxWindowsStartup.Location = new System.Drawing.Point(38, 319);
            checkBoxWindowsStartup.Name = "checkBoxWindowsStartup";
            checkBoxWindowsStartup.Size = new System.Drawing.Size(267, 19);
            checkBoxWindowsStartup.TabIndex = 9;
            checkBoxWindowsStartup.Text = "Start automatically when I sign in to Windows";
            checkBoxWindowsStartup.UseVisualStyleBackColor = true;
            checkBoxWindowsStartup.CheckedChanged += checkBoxWindowsStartup_CheckedChanged;
            // 
            // checkBoxAutoRegister
            // 
            checkBoxAutoRegister.AutoSize = true;
            checkBoxAutoRegister.Location = new System.Drawing.Point(38, 344);
            checkBoxAutoRegister.Name = "checkBoxAutoRegister";
            checkBoxAutoRegister.Size = new System.Drawing.Size(183, 19);
            checkBoxAutoRegister.TabIndex = 10;
            checkBoxAutoRegister.Text = "Automatically register all calls";
            checkBoxAutoRegister.UseVisualStyleBackColor = true;
            checkBoxAutoRegister.CheckedChanged += checkBoxAutoRegister_CheckedChanged;
            // 
            // labelProxy
            // 
            labelProxy.AutoSize = true;
            labelProxy.Cursor = Cursors.Hand;
            labelProxy.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            labelProxy.ForeColor = System.Drawing.SystemColors.HotTrack;
            labelProxy.Location = new System.Drawing.Point(38, 369);
            labelProxy.Name = "labelProxy";
            labelProxy.Size = new System.Drawing.Size(93, 15);
            labelProxy.TabIndex = 12;
            labelProxy.Text = "Configure proxy";
            labelProxy.Click += labelProxy_Click;
            // 
            // labelProxy2
            // 
            labelProxy2.AutoSize = true;
            labelProxy2.Location = new System.Drawing.Point(128, 369);
            labelProxy2.Name = "labelProxy2";
            labelProxy2.Size = new System.Drawing.Size(173, 15);
            labelProxy2.TabIndex = 13;
            labelProxy2.Text = "(no proxy has been configured)";
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new System.Drawing.Size(414, 461);
            Controls.Add(labelProxy2);
            Controls.Add(labelProxy);
            Controls.Add(checkBoxAutoRegister);
            Controls.Add(checkBoxWindowsStartup);
            Controls.Add(checkBoxAutoSignin);
            Controls.Add(labelMessage);
            Controls.Add(pictureBoxLogo);
            Controls.Add(textBoxPassword);
            Controls.Add(textBoxUser);
            Controls.Add(buttonSignIn);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(430, 500);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(430, 500);
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Contact Connect Telephony Connector for TORDEREL";
            FormClosing += MainForm_FormClosing;
            ((System.ComponentModel.ISupportInitialize)pictureBoxLogo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private Button buttonSignIn;
        private TextBox textBoxUser;
        private TextBox textBoxPassword;
        private Label labelSigninMethod;
        private PictureBox pictureBoxLogo;
        private Label labelMessage;
        private CheckBox checkBoxAutoSignin;
        private CheckBox checkBoxWindowsStartup;
        private CheckBox checkBoxAutoRegister;
        private Label labelProxy;
        private Label labelProxy2;
    }
}
