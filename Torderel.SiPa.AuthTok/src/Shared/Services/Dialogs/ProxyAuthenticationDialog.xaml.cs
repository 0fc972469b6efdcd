using System.Windows;

namespace Torderel.SiPa.AuthTok.Shared.Services.Dialogs;

public partial class ProxyAuthenticationDialog
{
    /// <summary>
    /// Fields are reset explicitly so each new dialog starts with no user name or password.
    /// </summary>
    public ProxyAuthenticationDialog(string lblWhichProxy)
    {
        InitializeComponent();
        lblProxy.Content = lblWhichProxy;
        txtBenutzername.Text = "";
        txtKennwort.Clear();
    }

    public string InputUserName => txtBenutzername.Text;
    public string InputPassword => txtKennwort.Password;

    private void btnDialogOk_Click(object sender, RoutedEventArgs e)
    {
        // Setting DialogResult closes the modal window and makes ShowDialog return true.
        DialogResult = true;
    }

    private void Window_ContentRendered(object sender, EventArgs e)
    {
        txtBenutzername.SelectAll();
        txtBenutzername.Focus();
    }
}
