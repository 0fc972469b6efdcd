using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torderel.Models;
namespace Torderel
{
 /// <summary>
 /// Dialog for proxy settings. The properties read and write the controls directly, so values come
 /// back as raw text with no parsing or checks here.
 /// </summary>
 public class ProxyForm : Form
 {
  private CheckBox checkBoxUseProxy;
  private Label labelServer;
  private Label labelPort;
  private TextBox textBoxServer;
  private TextBox textBoxPort;
  private CheckBox checkBoxAuthentication;
  private Label labelUsername;
  private Label labelPassword;
  private TextBox textBoxUsername;
  private TextBox textBoxPassword;
  private CheckBox checkBoxHttps;
  private Panel panelSeparator1;
  private Panel panelSeparator2;
  private IContainer components = null;

  public ProxyForm()
  {
   InitializeComponent();
  }

  /// <summary>
  /// Keys must match the translator's keys exactly, including case. "Configure Proxy" and
  /// "Configure proxy" are separate entries.
  /// </summary>
  public void ApplyCurrentLanguage()
  {
   Text = FireTranslateEvent("Configure Proxy");
   checkBoxUseProxy.Text = FireTranslateEvent("Use Proxy");
   labelServer.Text = FireTranslateEvent("Server");
   labelPort.Text = FireTranslateEvent("Port");
   checkBoxAuthentication.Text = FireTranslateEvent("Proxy requires authentication");
   labelUsername.Text = FireTranslateEvent("Username");
   labelPassword.Text = FireTranslateEvent("Password");
  }

  /// <summary>
  /// Server, port, HTTPS and authentication are usable only while the proxy is on. Username and
  /// password also need authentication checked. The designer starts these controls gray but
  /// enabled. Setting a property to its current value raises no CheckedChanged, so call this after
  /// loading values.
  /// </summary>
  public void Repaint()
  {
   labelServer.Enabled = checkBoxUseProxy.Checked;
   textBoxServer.Enabled = checkBoxUseProxy.Checked;
   labelPort.Enabled = checkBoxUseProxy.Checked;
   textBoxPort.Enabled = checkBoxUseProxy.Checked;
   checkBoxHttps.Enabled = checkBoxUseProxy.Checked;
   checkBoxAuthentication.Enabled = checkBoxUseProxy.Checked;
   labelUsername.Enabled = checkBoxUseProxy.Checked && checkBoxAuthentication.Checked;
   textBoxUsername.Enabled = checkBoxUseProxy.Checked && checkBoxAuthentication.Checked;
   labelPassword.Enabled = checkBoxUseProxy.Checked && checkBoxAuthentication.Checked;
   textBoxPassword.Enabled = checkBoxUseProxy.Checked && checkBoxAuthentication.Checked;

   // Colours are taken from the Enabled values set just above, so this block must stay after them.
   labelServer.ForeColor = labelServer.Enabled ? Color.Black : Color.DarkGray;
   textBoxServer.ForeColor = textBoxServer.Enabled ? Color.Black : Color.DarkGray;
   labelPort.ForeColor = labelPort.Enabled ? Color.Black : Color.DarkGray;
   textBoxPort.ForeColor = textBoxPort.Enabled ? Color.Black : Color.DarkGray;
   checkBoxHttps.ForeColor = checkBoxHttps.Enabled ? Color.Black : Color.DarkGray;
   checkBoxAuthentication.ForeColor = checkBoxAuthentication.Enabled ? Color.Black : Color.DarkGray;
   labelUsername.ForeColor = labelUsername.Enabled ? Color.Black : Color.DarkGray;
   textBoxUsername.ForeColor = textBoxUsername.Enabled ? Color.Black : Color.DarkGray;
   labelPassword.ForeColor = labelPassword.Enabled ? Color.Black : Color.DarkGray;
   textBoxPassword.ForeColor = textBoxPassword.Enabled ? Color.Black : Color.DarkGray;
  }

  /// <summary>
  /// Hidden keeps the designer from writing these runtime values into InitializeComponent.
  /// </summary>
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public bool UseProxy
  {
   get { return checkBoxUseProxy.Checked; }
   set { checkBoxUseProxy.Checked = value; }
  }
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public string Server
  {
   get { return textBoxServer.Text; }
   set { textBoxServer.Text = value; }
  }
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public string Port
  {
   get { return textBoxPort.Text; }
   set { textBoxPort.Text = value; }
  }
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public bool Https
  {
   get { return checkBoxHttps.Checked; }
   set { checkBoxHttps.Checked = value; }
  }
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public bool Authentication
  {
   get { return checkBoxAuthentication.Checked; }
   set { checkBoxAuthentication.Checked = value; }
  }
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public string Username
  {
   get { return textBoxUsername.Text; }
   set { textBoxUsername.Text = value; }
  }
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public string Password
  {
   get { return textBoxPassword.Text; }
   set { textBoxPassword.Text = value; }
  }

  private void checkBoxAuthentication_CheckedChanged(object sender, EventArgs e)
  {
   Repaint();
  }

  private void checkBoxUseProxy_CheckedChanged(object sender, EventArgs e)
  {
   Repaint();
  }

  public event EventHandler<TranslateEventArgs> OnTranslate;
  /// <summary>
  /// Without a handler the key itself is shown. With handlers, the result is whatever they left in
  /// Translation, and the last write wins.
  /// </summary>
  protected string FireTranslateEvent(string aText)
  {
   if (OnTranslate != null)
   {
    TranslateEventArgs v = new TranslateEventArgs();
    v.Text = aText;
    OnTranslate(this, v);
    return v.Translation;
   }
   else
    return aText;
  }

  protected override void Dispose(bool disposing)
  {
   if (disposing && components != null)
   {
    components.Dispose();
   }
   base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
   ComponentResourceManager resources = new ComponentResourceManager(typeof(ProxyForm));
   checkBoxUseProxy = new CheckBox();
   labelServer = new Label();
   labelPort = new Label();
   textBoxServer = new TextBox();
   textBoxPort = new TextBox();
   checkBoxAuthentication = new CheckBox();
   labelUsername = new Label();
   labelPassword = new Label();
   textBoxUsername = new TextBox();
   textBoxPassword = new TextBox();
   checkBoxHttps = new CheckBox();
   panelSeparator1 = new Panel();
   panelSeparator2 = new Panel();
   SuspendLayout();
   //
   // checkBoxUseProxy
   //
   checkBoxUseProxy.AutoSize = true;
   checkBoxUseProxy.Location = new Point(12, 21);
   checkBoxUseProxy.Name = "checkBoxUseProxy";
   checkBoxUseProxy.Size = new Size(78, 19);
   checkBoxUseProxy.TabIndex = 1;
   checkBoxUseProxy.Text = "Use Proxy";
   checkBoxUseProxy.UseVisualStyleBackColor = true;
   checkBoxUseProxy.CheckedChanged += new EventHandler(checkBoxUseProxy_CheckedChanged);
   //
   // labelServer
   //
   labelServer.AutoSize = true;
   labelServer.ForeColor = Color.DarkGray;
   labelServer.Location = new Point(12, 79);
   labelServer.Name = "labelServer";
   labelServer.Size = new Size(39, 15);
   labelServer.TabIndex = 2;
   labelServer.Text = "Server";
   //
   // labelPort
   //
   labelPort.AutoSize = true;
   labelPort.ForeColor = Color.DarkGray;
   labelPort.Location = new Point(12, 108);
   labelPort.Name = "labelPort";
   labelPort.Size = new Size(29, 15);
   labelPort.TabIndex = 3;
   labelPort.Text = "Port";
   //
   // textBoxServer
   //
   textBoxServer.ForeColor = Color.DarkGray;
   textBoxServer.Location = new Point(112, 76);
   textBoxServer.Name = "textBoxServer";
   textBoxServer.PlaceholderText = "127.0.0.1";
   textBoxServer.Size = new Size(186, 23);
   textBoxServer.TabIndex = 4;
   //
   // textBoxPort
   //
   textBoxPort.ForeColor = Color.DarkGray;
   textBoxPort.Location = new Point(112, 105);
   textBoxPort.Name = "textBoxPort";
   textBoxPort.PlaceholderText = "8080";
   textBoxPort.Size = new Size(186, 23);
   textBoxPort.TabIndex = 5;
   //
   // checkBoxAuthentication
   //
   checkBoxAuthentication.AutoSize = true;
   checkBoxAuthentication.ForeColor = Color.DarkGray;
   checkBoxAuthentication.Location = new Point(12, 175);
   checkBoxAuthentication.Name = "checkBoxAuthentication";
   checkBoxAuthentication.Size = new Size(181, 19);
   checkBoxAuthentication.TabIndex = 7;
   checkBoxAuthentication.Text = "Proxy requires authentication";
   checkBoxAuthentication.UseVisualStyleBackColor = true;
   checkBoxAuthentication.CheckedChanged += new EventHandler(checkBoxAuthentication_CheckedChanged);
   //
   // labelUsername
   //
   labelUsername.AutoSize = true;
   labelUsername.ForeColor = Color.DarkGray;
   labelUsername.Location = new Point(13, 232);
   labelUsername.Name = "labelUsername";
   labelUsername.Size = new Size(60, 15);
   labelUsername.TabIndex = 7;
   labelUsername.Text = "Username";
   //
   // labelPassword
   //
   labelPassword.AutoSize = true;
   labelPassword.ForeColor = Color.DarkGray;
   labelPassword.Location = new Point(12, 261);
   labelPassword.Name = "labelPassword";
   labelPassword.Size = new Size(57, 15);
   labelPassword.TabIndex = 8;
   labelPassword.Text = "Password";
   //
   // textBoxUsername
   //
   textBoxUsername.ForeColor = Color.DarkGray;
   textBoxUsername.Location = new Point(93, 229);
   textBoxUsername.Name = "textBoxUsername";
   textBoxUsername.Size = new Size(205, 23);
   textBoxUsername.TabIndex = 8;
   //
   // textBoxPassword
   //
   textBoxPassword.ForeColor = Color.DarkGray;
   textBoxPassword.Location = new Point(93, 258);
   textBoxPassword.Name = "textBoxPassword";
   textBoxPassword.PasswordChar = '*';
   textBoxPassword.Size = new Size(205, 23);
   textBoxPassword.TabIndex = 9;
   //
   // checkBoxHttps
   //
   checkBoxHttps.AutoSize = true;
   checkBoxHttps.ForeColor = Color.DarkGray;
   checkBoxHttps.Location = new Point(112, 134);
   checkBoxHttps.Name = "checkBoxHttps";
   checkBoxHttps.Size = new Size(60, 19);
   checkBoxHttps.TabIndex = 6;
   checkBoxHttps.Text = "HTTPS";
   checkBoxHttps.UseVisualStyleBackColor = true;
   //
   // panelSeparator1
   //
   panelSeparator1.BackColor = SystemColors.ButtonShadow;
   panelSeparator1.ForeColor = SystemColors.ControlText;
   panelSeparator1.Location = new Point(0, 53);
   panelSeparator1.Name = "panelSeparator1";
   panelSeparator1.Size = new Size(311, 1);
   panelSeparator1.TabIndex = 14;
   //
   // panelSeparator2
   //
   panelSeparator2.BackColor = SystemColors.ButtonShadow;
   panelSeparator2.ForeColor = SystemColors.ControlText;
   panelSeparator2.Location = new Point(0, 207);
   panelSeparator2.Name = "panelSeparator2";
   panelSeparator2.Size = new Size(311, 1);
   panelSeparator2.TabIndex = 15;
   //
   // ProxyForm
   //
   AutoScaleDimensions = new SizeF(7F, 15F);
   AutoScaleMode = AutoScaleMode.Font;
   ClientSize = new Size(310, 301);
   Controls.Add(panelSeparator2);
   Controls.Add(panelSeparator1);
   Controls.Add(checkBoxHttps);
   Controls.Add(textBoxPassword);
   Controls.Add(textBoxUsername);
   Controls.Add(labelPassword);
   Controls.Add(labelUsername);
   Controls.Add(checkBoxAuthentication);
   Controls.Add(textBoxPort);
   Controls.Add(textBoxServer);
   Controls.Add(labelPort);
   Controls.Add(labelServer);
   Controls.Add(checkBoxUseProxy);
   Icon = (Icon)resources.GetObject("$this.Icon");
   MaximizeBox = false;
   MaximumSize = new Size(326, 340);
   MinimizeBox = false;
   MinimumSize = new Size(326, 340);
   Name = "ProxyForm";
   StartPosition = FormStartPosition.CenterParent;
   Text = "Configure Proxy";
   ResumeLayout(false);
   PerformLayout();
  }
 }
}
