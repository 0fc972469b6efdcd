using System;
using System.IO;
using System.Windows;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter;
using Microsoft.Win32;

namespace Torderel.ProCheckViewer.Presentation
{
    using Environment = System.Environment;

    public partial class ExceptionWindow : Window
    {
        /// <summary>
        /// Captured when the window is created, not when the report is saved.
        /// </summary>
        readonly DateTime exceptionDateTime = DateTime.Now;

        public ExceptionWindow()
        {
            InitializeComponent();
            var bitmap = System.Drawing.SystemIcons.Error.ToBitmap();
            // WPF Image needs an ImageSource, so the GDI error icon bitmap is converted.
            imageException.Source = ImagesConverter.ConvertToImageSource(bitmap);
        }

        // Using a DependencyProperty as the backing store for Exception.  This enables animation, styling, binding, etc...
        static readonly DependencyProperty ExceptionProperty = DependencyProperty.Register("Exception", typeof(Exception), typeof(ExceptionWindow));
        
        /// <summary>
        /// Must be set before saving, because the save handler dereferences it.
        /// </summary>
        public Exception Exception
        {
            get
            {
                return (Exception)this.GetValue(ExceptionWindow.ExceptionProperty);
            }
            set
            {
                this.SetValue(ExceptionWindow.ExceptionProperty, value);
            }
        }

        void ButtonSpeichernClick(object sender, RoutedEventArgs e)
        {
            var dlg = new SaveFileDialog
                      {
                          DefaultExt = ".txt",
                          Filter = "Service-Reports|*.txt",
                          Title = "Fehlerbericht speichern unter",
                          FileName = "Report.txt"
                      };

            var result = dlg.ShowDialog(this);

            // ShowDialog returns a nullable bool; on cancel or null nothing is written and the
            // window stays open.
            if (result == true)
            {
                // CreateText overwrites an existing file at the chosen path.
                using (StreamWriter writer = File.CreateText(dlg.FileName))
                {
                    writer.WriteLine(exceptionDateTime);
                    writer.WriteLine(Environment.MachineName + " - " + Environment.UserName);
                    writer.WriteLine();
                    // Only the innermost exception is written, so messages of outer wrapping
                    // exceptions are not in the report.
                    writer.WriteLine(Exception.GetBaseException());
                }
                this.Close();
            }
        }
    }
}
