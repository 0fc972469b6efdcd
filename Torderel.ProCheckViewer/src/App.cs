using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;
using Torderel.ProCheckViewer.Environment;
using Torderel.ProCheckViewer.Presentation;
using Torderel.VGS.BusinessCore.MainController.Business;

namespace Torderel.ProCheckViewer
{
    /// <summary>
    /// Start of the viewer: file association switches, redirect to the installed viewer, removal of
    /// the old MSI viewer, then the main window on the opened archive; unhandled errors go to the
    /// exception window.
    /// </summary>
    public class App : Application
    {
        private static string ViewerPath => Assembly.GetExecutingAssembly().Location;

        [STAThread]
        public static int Main(string[] args)
        {
            // Assemblies shipped inside the viewer are resolved before any VGS type is touched.
            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
            return Run(args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int Run(string[] args)
        {
            var arguments = new StartArguments(args);

            if (arguments.Has(CommandLineParameter.RegisterFileAssociation))
            {
                FileExtension.SetAssociationGlobal(ViewerPath);
                return 0;
            }

            if (arguments.Has(CommandLineParameter.UnregisterFileAssociation))
            {
                FileExtension.RemoveAssociationGlobal();
                FileExtension.RemoveAssociationUser();
                return 0;
            }

            // A viewer installed in another directory takes over the whole command line.
            if (!arguments.Has(CommandLineParameter.NoRedirect) && InstalledViewer.Start(args))
                return 0;

            var app = new App();
            app.DispatcherUnhandledException += OnDispatcherUnhandledException;

            if (!Runtime.CPlusPlus14Installed)
            {
                MessageBox.Show("Die Microsoft Visual C++ Laufzeitumgebung (2015 oder neuer, x86) ist nicht installiert.", "ProCheck Viewer", MessageBoxButton.OK, MessageBoxImage.Error);
                return 1;
            }

            if (ViewerWin32.IsInstalled &&
                MessageBox.Show("Eine ältere, installierte Version des ProCheck Viewers wurde gefunden.\nSoll sie deinstalliert werden?", "ProCheck Viewer", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                ViewerWin32.Uninstall();
            }

            if (!arguments.Has(CommandLineParameter.NoAutoregisterFileAssociation) && FileExtension.GetAssociation() == null)
                FileExtension.SetAssociationUser(ViewerPath);

            var builder = new Builder();
            builder.Policies.SetDefault<ISingletonPolicy>(new SingletonPolicy(true));
            var root = new WorkItem();
            root.InitializeRootWorkItem(builder);
            var businessController = new BusinessController(root);

            // The window opens the archive when the application runs, so a missing file or a broken archive reaches the
            // exception window.
            app.Startup += (sender, e) => new MainWindow(arguments, businessController).Show();
            return app.Run();
        }

        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (EmbeddedAssembly.Loading)
                return null;
            Log.Write("AssemblyResolve: " + args.Name);
            return EmbeddedAssembly.Load(new AssemblyName(args.Name).Name + ".dll", false);
        }

        private static void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            e.Handled = true;
            new ExceptionWindow { Exception = e.Exception, Title = "ProCheck Viewer - Fehler", Width = 400, Height = 300 }.ShowDialog();
            Current.Shutdown(1);
        }
    }
}
