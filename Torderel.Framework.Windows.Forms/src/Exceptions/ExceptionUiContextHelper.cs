using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
namespace Torderel.Framework.Windows.Forms.Exceptions
{
    using Torderel.Framework.WorkItemModel;
    using System.Collections.Generic;
    using System.Reflection;
    using Torderel.Framework.Windows.Forms.Properties;

    /// <summary>
    ///     Helper class.
    /// </summary>
    public static class ExceptionUiContextHelper
    {
        /// <summary>
        /// Works out the application name for captions and reports. Inside "AppFrame.Launcher" the
        /// entry assembly is the launcher itself, so the product name is read from the root work
        /// item's "ExceptionTicketInformation" state. Any failure falls back to
        /// Application.ProductName and ProductVersion.
        /// </summary>
        internal static string DetermineApplicationName(this WorkItem workItem)
        {
            string appName = null;

            try
            {
                string fullName = Assembly.GetEntryAssembly().FullName;

                if (fullName.Contains("AppFrame.Launcher"))
                {
                    try
                    {
                        // A missing key, a null work item or a state value of another type all end
                        // here as a null dictionary or a caught exception, never as a failure of
                        // the caller.
                        var dictionary = workItem.RootWorkItem.State["ExceptionTicketInformation"] as IDictionary<string, string>;

                        if (dictionary != null)
                        {
                            dictionary.TryGetValue("ProductName", out appName);
                        }
                    }
                    catch
                    {
                        // no action
                    }
                    finally
                    {
                        // Runs even after a lookup failure, so a launcher-hosted process always
                        // gets at least the assembly's simple name.
                        if (string.IsNullOrEmpty(appName))
                        {
                            int index = fullName.IndexOf(", Culture", StringComparison.Ordinal);

                            appName = fullName.Substring(0, index);
                        }
                    }
                }
            }
            catch
            {
                // Null here selects the Application.ProductName/ProductVersion fallback below.
                appName = null;
            }

            return appName
                   ?? string.Format(CultureInfo.InvariantCulture,
                           "{0} {1}",
                           Application.ProductName,
                           Application.ProductVersion);
        }

        /// <summary>
        ///     Returns detailed GUI information about the active and the open forms.
        /// </summary>
        public static string GetUiContext(this Form activeForm)
        {
            // Called while an error is already being reported, so any failure yields an empty
            // string rather than a second exception.
            try
            {
                StringBuilder dump = new StringBuilder();

                dump.AppendLine("----------------------------");
                dump.AppendLine("GUI Information");
                dump.AppendLine("----------------------------");

                if (activeForm != null)
                {
                    dump.Append("# ActiveForm ");

                    if (activeForm.IsMdiChild)
                    {
                        dump.Append("(MDI) ");
                    }

                    dump.Append("# ");
                    DumpForm(activeForm, dump);
                }
                else
                {
                    dump.AppendLine("# ActiveForm = null #");
                }

                // Numbers only the other open forms, starting at 1; the active form is listed
                // separately and skipped in the loop.
                int i = 1;

                foreach (Form form in Application.OpenForms)
                {
                    if (form != activeForm)
                    {
                        dump.Append("# OpenForm ");

                        if (form.IsMdiChild)
                        {
                            dump.Append("(MDI) ");
                        }

                        dump.Append(i.ToString(CultureInfo.InvariantCulture));
                        dump.Append(" # ");

                        DumpForm(form, dump);

                        i++;
                    }
                }

                return dump.ToString();
            }
            catch
            {
                // no action
            }

            return string.Empty;
        }

        /// <summary>
        /// Follows the ActiveControl chain down through nested container controls, one space of
        /// indent per level. Level 0 is the form itself, which DumpForm has already written, so it
        /// is not repeated.
        /// </summary>
        private static void DumpControl(Control control, int indent, StringBuilder dump)
        {
            try
            {
                if (control != null)
                {
                    if (control is IContainerControl && ((IContainerControl)control).ActiveControl != null)
                    {
                        if (indent != 0)
                        {
                            dump.Append(new string(' ', indent));
                            dump.Append(control.GetType());
                            dump.Append(", Name: ");
                            dump.Append(string.IsNullOrEmpty(control.Name) ? "Empty" : control.Name);
                            dump.Append(", Handle: ");
                            // Reading Handle creates the window handle if it does not exist yet;
                            // ToInt32 can throw on 64-bit handles beyond int range, which the
                            // catch swallows and ends the chain.
                            dump.Append(control.Handle.ToInt32());
                            dump.AppendLine();
                        }

                        DumpControl(((IContainerControl)control).ActiveControl, indent + 1, dump);
                    }
                    else
                    {
                        if (indent != 0)
                        {
                            dump.Append(new string(' ', indent));
                            dump.Append(control.GetType());
                            dump.Append(", Name: ");
                            dump.Append(string.IsNullOrEmpty(control.Name) ? "Empty" : control.Name);
                            dump.Append(", Handle: ");
                            dump.Append(control.Handle.ToInt32());
                            dump.AppendLine();
                        }
                    }
                }
            }
            catch
            {
                // no action
            }
        }

        /// <summary>
        /// Writes one form's type and handle, its owner and parent, then its active-control chain.
        /// </summary>
        private static void DumpForm(Form form, StringBuilder dump)
        {
            try
            {
                if (form != null)
                {
                    // On threading issues we cannot dump the whole form = deadlock.
                    // So we just dump the Type of the form.
                    if (form.InvokeRequired)
                    {
                        dump.Append(form.GetType());
                        dump.AppendLine();
                    }
                    else
                    {
                        dump.Append(form.GetType());
                        dump.Append(", Handle: ");
                        dump.Append(form.Handle.ToInt32());
                        dump.AppendLine();

                        if (form.Owner != null)
                        {
                            dump.Append(" #Owner: ");
                            dump.Append(form.Owner.GetType());
                            dump.Append(", Handle: ");
                            dump.Append(form.Owner.Handle.ToInt32());
                            dump.AppendLine();
                        }

                        if (form.ParentForm != null)
                        {
                            dump.Append(" #Parent: ");
                            dump.Append(form.ParentForm.GetType());
                            dump.Append(", Handle: ");
                            dump.Append(form.ParentForm.Handle.ToInt32());
                            dump.AppendLine();
                        }

                        DumpControl(form, 0, dump);
                    }
                }
            }
            catch
            {
                // no action
            }
        }
    }
}
