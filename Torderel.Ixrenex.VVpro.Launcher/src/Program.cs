namespace Torderel.Ixrenex.VVpro.Launcher
{
  using System;
  using System.IO;
  using System.Reflection;

  using Torderel.Ixrenex.VVpro.Business;
  using Torderel.Ixrenex.VVpro.Interface;
  using Torderel.Framework.ApplicationModel;
  using Torderel.Framework.Diagnostics;
  using Torderel.Framework.Diagnostics.RealTimeTracing;
  using Torderel.Framework.PlugInModel;
  using Torderel.Framework.PresentationModel;
  using Torderel.Framework.Security;

  internal class Program : ShellApplication<UIWorkItem>
  {
    private ITorderelManager torderelManager;

    private static string[] commandLineArguments;

    private StartParameter startParameter;

    private Program()
    {
    }

    [STAThread]
    private static void Main(string[] args)
    {
      using (var scope = new TraceScope(Ixrenex.VVpro.Interface.RealTimeTracing.WorkflowProgrammStart.Main, "Main()"))
      {
        using (Tracer.TraceMethod($"Torderel.Ixrenex.VVpro.TraceCategory", null))
        {
          commandLineArguments = args;
          try
          {
            // Plug-in packages and other relative paths are resolved from the executable's folder,
            // not from the caller's working directory.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

            // Exceptions are caught below, so Main never lets them escape.
            new Program().Run();
          }
          catch (FrameworkSecurityException securityException)
          {
            // Security and access-denied failures are only traced and shown to no one, unlike
            // every other exception.
            EuvvExceptionHandler.TraceException(securityException, "Torderel.Ixrenex.VVpro.TraceCategory");
          }
          catch (ApplicationAccessDeniedException accessDeniedException)
          {
            EuvvExceptionHandler.TraceException(accessDeniedException, "Torderel.Ixrenex.VVpro.TraceCategory");
          }
          catch (Exception exception)
          {
            EuvvExceptionHandler.TraceAndShowException(exception, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
          }
        }
      }
    }

    protected override void Start()
    {
      using (var scope = new TraceScope(Ixrenex.VVpro.Interface.RealTimeTracing.WorkflowProgrammStart.Start, "Start()"))
      {
        using (Tracer.TraceMethod($"Torderel.Ixrenex.VVpro.TraceCategory", this))
        {
          // Plug-ins must be loaded first, because ITorderelManager and the direct-start services
          // are taken from the root work item's services afterwards.
          this.LoadPlugIns();

          // When the app launcher starts the program, no start context is set here.
          if (!IsStartedByAppLauncher())
          {
            this.torderelManager = this.RootWorkItem.Services.Get<ITorderelManager>();

            if (IsStartedByDirectStart())
            {
              this.TryGetStartParametersFromDirectStart();
            }
            else if (commandLineArguments.Length == 0)
            {
              // Without arguments there is nothing to start with, so the manager is asked to exit
              // the application.
              this.torderelManager.ExitApplication(null);
            }
            else
            {
              this.TryGetStartParametersFromCommandline();
            }

            // On the direct-start path this may pass null, if no client connected within the wait.
            this.torderelManager.SetProgrammContext(this.startParameter);
          }
          else
          {
            Tracer.Verbose("Torderel.Ixrenex.VVpro.TraceCategory", "Start durch AppLauncher...");
          }

          base.Start();
        }
      }
    }

    private void LoadPlugIns()
    {
      using (var scope = new TraceScope(Ixrenex.VVpro.Interface.RealTimeTracing.WorkflowProgrammStart.LoadPlugIns, "LoadPlugIns()"))
      {
        try
        {
          scope.SetStateBit(1);
          scope.ExtraTrace("Get PlugInManager");
          var plugInManager = this.RootWorkItem.Services.Get<IPlugInManager>();
          scope.SetStateBit(2);
          scope.ExtraTrace("LoadPlugInPackage");
          plugInManager.LoadPlugInPackage("Torderel.Ixrenex.VVpro.PlugInPackages.Main");
          scope.ExtraTrace("ActivatePlugIns");
          plugInManager.ActivatePlugIns();
        }
        catch (Exception e)
        {
          scope.Error(e);
          throw;
        }
      }
    }

    private static bool IsStartedByAppLauncher()
    {
      using (Tracer.TraceMethod($"Torderel.Ixrenex.VVpro.TraceCategory", null))
      {
        // Exactly two arguments, the first being "-applauncher" in any letter case.
        return commandLineArguments != null && commandLineArguments.Length == 2
                                            && commandLineArguments[0].ToUpperInvariant()
                                              .Equals(
                                                "-APPLAUNCHER",
                                                StringComparison.CurrentCulture);
      }
    }


    private static bool IsStartedByDirectStart()
    {
      using (Tracer.TraceMethod($"Torderel.Ixrenex.VVpro.TraceCategory", null))
      {
        // Exactly one argument, "-Embedding" or "/Embedding" in any letter case.
        return commandLineArguments.Length == 1
               && (commandLineArguments[0].ToUpperInvariant().Equals("-EMBEDDING")
                   || commandLineArguments[0].ToUpperInvariant().Equals("/EMBEDDING"));
      }
    }

    private void TryGetStartParametersFromCommandline()
    {
      using (Tracer.TraceMethod($"Torderel.Ixrenex.VVpro.TraceCategory", this))
      {
        this.startParameter = new StartParameter();

        foreach (var commandLineArgument in commandLineArguments)
        {
          // An argument with no '=', or with more than one, is skipped, so a value cannot itself
          // contain '='. Names are matched case-sensitively.
          var splittedArgument = commandLineArgument.Split('=');

          if (splittedArgument.GetLength(0) == 2)
          {
            switch (splittedArgument[0])
            {
              case "ClientGuid":
                this.startParameter.MandantGuid = splittedArgument[1];
                break;

              case "DataPath":
                this.startParameter.DataPath = splittedArgument[1];
                break;

              case "Year":
                this.startParameter.Year = splittedArgument[1];
                break;

              case "Mandant":
                this.startParameter.MandantenNummer = splittedArgument[1];
                break;

              case "Berater":
                this.startParameter.BeraterNummer = splittedArgument[1];
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Polls up to 100 times at 50 ms, so it waits about 5 seconds for a client before giving up
    /// without an error.
    /// </summary>
    private void WaitForDirectStartClientConnection()
    {
      using (Tracer.TraceMethod($"Torderel.Ixrenex.VVpro.TraceCategory", this))
      {
        var timeOut = 0;
        var directStartWorkItem = this.RootWorkItem.WorkItems.Get<DirectStartWorkItem>("Torderel.Ixrenex.VVpro.Workflow.DirectStartWorkItem");
        while (!directStartWorkItem.ClientConnectionCreated
               && timeOut < 100)
        {
          timeOut++;
          System.Threading.Thread.Sleep(50);
        }
      }
    }

    private void TryGetStartParametersFromDirectStart()
    {
      using (Tracer.TraceMethod($"Torderel.Ixrenex.VVpro.TraceCategory", this))
      {
        var directStartWorkItem = this.RootWorkItem.WorkItems.AddNew<DirectStartWorkItem>(
          "Torderel.Ixrenex.VVpro.Workflow.DirectStartWorkItem");
        directStartWorkItem.Run();

        // The wait runs on its own thread, and Join blocks until it finishes; the connection event
        // is subscribed on a background thread, so it can still set the flag meanwhile.
        var threadDirectStart =
          new System.Threading.Thread(this.WaitForDirectStartClientConnection);
        threadDirectStart.Start();
        threadDirectStart.Join();

        // If no client connected in time, this is null, or only partly filled if a conversion
        // failed.
        this.startParameter = directStartWorkItem.vvProStartParameter;
      }
    }
  }
}
