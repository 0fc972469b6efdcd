namespace Torderel.Ixrenex.VVpro.Launcher
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;

  using Torderel.Ixrenex.VVpro.Business;
  using Torderel.Ixrenex.VVpro.Interface;
  using Torderel.Framework.DirectStart;
  using Torderel.Framework.EventModel;
  using Torderel.Framework.ObjectBuilder;
  using Torderel.Framework.ServiceModel;
  using Torderel.Framework.WorkItemModel;

  /// <summary>
  /// Work item that turns the classifier sent by a direct-start client into a StartParameter, so
  /// the launcher can read it once ClientConnectionCreated is true.
  /// </summary>
  public class DirectStartWorkItem : WorkItem
  {
    /// <summary>
    /// Classifier part keys are numeric strings; each constant is matched after Convert.ToInt32.
    /// Keys not listed here are ignored.
    /// </summary>
    private const int MandantGuidKey = 44;

    private const int DataPathKey = 56;

    private const int YearKey = 22;

    private const int MandantNummerKey = 27;

    private const int BeraterNummerKey = 38;

    /// <summary>
    /// Read by the launcher's polling thread. It is set only after every classifier part has been
    /// converted, so a true value means vvProStartParameter is complete.
    /// </summary>
    public bool ClientConnectionCreated { get; private set; }

    public StartParameter vvProStartParameter;

    private ITorderelManager torderelManager;

    [InjectionConstructor]
    public DirectStartWorkItem([ServiceDependency]ITorderelManager torderelManager)
    {
      this.torderelManager = torderelManager;
    }

    protected override void OnRunStarted()
    {
      base.OnRunStarted();
      // Requesting the service here, after the base run has started, is what brings the
      // direct-start server into being so that clients can connect.
      this.Services.Get<IDirectStartServerManager>();
    }

    [EventSubscription("topic://DirectStart/OnClientCreatesConnection", ThreadOption.Background)]
    public void OnClientCreatesConnection(object sender, DirectStartCreateConnectionEventArgs e)
    {
      try
      {
        if (e is null)
        {
          return;
        }

        // Replaced on each connection, so values from an earlier connection never carry over.
        this.vvProStartParameter = new StartParameter();

        // A key that is not numeric makes Convert.ToInt32 throw, which aborts the whole conversion
        // and leaves ClientConnectionCreated false.
        foreach (var classifierpart in e.Classifier.ClassifierParts)
        {
          this.ConvertClassifierPartToStartParameter(classifierpart);
        }

        this.ClientConnectionCreated = true;
      }
      catch (Exception exception)
      {
        EuvvExceptionHandler.TraceAndShowException(exception, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
        // Rethrown after tracing so the event framework also sees the failure.
        throw;
      }
    }

    [EventSubscription("topic://DirectStart/OnClassifierChanged")]
    public void OnClassifierChanged(object sender, EventArgs e)
    {
      try
      {
        if (e is DataEventArgs<DirectStartClassifier> classifierChangedEvent)
        {
          Console.WriteLine(classifierChangedEvent.Data.ToString());
        }
      }
      catch (Exception exception)
      {
        EuvvExceptionHandler.TraceAndShowException(exception, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
        throw;
      }
    }

    private void ConvertClassifierPartToStartParameter(KeyValuePair<string, object> classifierPart)
    {
      var key = Convert.ToInt32(classifierPart.Key, CultureInfo.InvariantCulture);
      switch (key)
      {
        // Unlike the other cases, a null value throws here and is reported by the handler in
        // OnClientCreatesConnection.
        case MandantGuidKey:
          this.vvProStartParameter.MandantGuid = classifierPart.Value.ToString();
          break;
        case DataPathKey:
          // Defaults to the manager's active data path; a null, empty or whitespace value keeps
          // that default.
          this.vvProStartParameter.DataPath = this.torderelManager.ActiveDataPath;
          if (!string.IsNullOrWhiteSpace(classifierPart.Value?.ToString()))
          {
            this.vvProStartParameter.DataPath = classifierPart.Value.ToString();
          }

          break;
        case YearKey:
          // Defaults to the current calendar year; both a blank value and "0" fall back to it. For
          // example, a value of 0 becomes "2024" when run in 2024.
          this.vvProStartParameter.Year = DateTime.Now.Year.ToString();
          if (!string.IsNullOrWhiteSpace(classifierPart.Value?.ToString())
              && classifierPart.Value.ToString() != "0")
          {
            this.vvProStartParameter.Year = classifierPart.Value.ToString();
          }

          break;
        case MandantNummerKey:
          // A null value leaves the property at whatever StartParameter initialises it to.
          if (classifierPart.Value != null)
          {
            this.vvProStartParameter.MandantenNummer = classifierPart.Value.ToString();
          }

          break;
        case BeraterNummerKey:
          if (classifierPart.Value != null)
          {
            this.vvProStartParameter.BeraterNummer = classifierPart.Value.ToString();
          }

          break;
      }
    }
  }
}
