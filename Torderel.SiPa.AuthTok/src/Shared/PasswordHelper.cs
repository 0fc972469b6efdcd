using System.Security;
using System.Windows;
using System.Windows.Controls;
using Torderel.SiPa.AuthTok.Utilities;

namespace Torderel.SiPa.AuthTok.Shared;

/// <summary>
/// Attached properties that let a PasswordBox take part in two-way binding of its SecurePassword as
/// a SecureString.
/// </summary>
public static class PasswordHelper
{
    /// <summary>
    /// The default SecureString instance is created once and shared by every box that has no value
    /// of its own.
    /// </summary>
    public static readonly DependencyProperty PasswordProperty =
        DependencyProperty.RegisterAttached("Password",
            typeof(SecureString),
            typeof(PasswordHelper),
            new FrameworkPropertyMetadata(new SecureString(),
                OnPasswordPropertyChanged));

    public static readonly DependencyProperty AttachProperty =
        DependencyProperty.RegisterAttached("Attach",
            typeof(bool),
            typeof(PasswordHelper),
            new PropertyMetadata(false, Attach));

    /// <summary>
    /// Set while the box is pushing its own value to the bound property, so the change callback
    /// does not write it back into the box.
    /// </summary>
    private static readonly DependencyProperty IsUpdatingProperty =
        DependencyProperty.RegisterAttached("IsUpdating", typeof(bool),
            typeof(PasswordHelper));

    public static void SetAttach(DependencyObject dependencyObject, bool value) => 
        dependencyObject.SetValue(AttachProperty, value);

    public static bool GetAttach(DependencyObject dependencyObject) => (bool) dependencyObject.GetValue(AttachProperty);

    private static bool GetIsUpdating(DependencyObject dependencyObject) => (bool) dependencyObject.GetValue(IsUpdatingProperty);

    private static void SetIsUpdating(DependencyObject dependencyObject, bool value) => 
        dependencyObject.SetValue(IsUpdatingProperty, value);

    public static SecureString GetPassword(DependencyObject dependencyObject) => (SecureString) dependencyObject.GetValue(PasswordProperty);

    public static void SetPassword(DependencyObject dependencyObject, SecureString value) => 
        dependencyObject.SetValue(PasswordProperty, value);

    private static void OnPasswordPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs eventArgs)
    {
        if (sender is not PasswordBox passwordBox)
        {
            return;
        }

        // Detached while the box is written to, so setting Password does not fire
        // OnPasswordChanged and start a loop; attached again at the end.
        passwordBox.PasswordChanged -= OnPasswordChanged;

        if (!GetIsUpdating(passwordBox))
        {
            if (eventArgs.NewValue == null)
            {
                passwordBox.Password = string.Empty;
                passwordBox.SecurePassword.Clear();
            }
            else
            {
                var value = (SecureString)eventArgs.NewValue;
                // Writes the bound value into the box so the box holds the same password.
                passwordBox.Password = new System.Net.NetworkCredential(string.Empty, value).Password;
                passwordBox.SecurePassword.Copy(value);
            }
        }

        passwordBox.PasswordChanged += OnPasswordChanged;
    }

    private static void Attach(DependencyObject sender,
        DependencyPropertyChangedEventArgs eventArgs)
    {
        if (sender is not PasswordBox passwordBox)
        {
            return;
        }

        // Removes the old handler before adding the new one, so turning Attach on twice never
        // subscribes twice.
        if ((bool) eventArgs.OldValue)
        {
            passwordBox.PasswordChanged -= OnPasswordChanged;
        }

        if ((bool) eventArgs.NewValue)
        {
            passwordBox.PasswordChanged += OnPasswordChanged;
        }
    }

    private static void OnPasswordChanged(object sender, RoutedEventArgs eventArgs)
    {
        if (sender is not PasswordBox passwordBox)
        {
            return;
        }

        SetIsUpdating(passwordBox, true);
        // Hands over the box's own SecurePassword object, not a copy.
        SetPassword(passwordBox, passwordBox.SecurePassword);
        SetIsUpdating(passwordBox, false);
    }
}
