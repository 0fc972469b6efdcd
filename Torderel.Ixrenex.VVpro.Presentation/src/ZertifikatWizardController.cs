using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;

using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.ResourceDataModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.ServiceModel;

using Torderel.Ixrenex.VVpro.Data;
using Torderel.Ixrenex.VVpro.Business;

using System.Security;
using System.IO;

using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Interface.TempFolderManager;



namespace Torderel.Ixrenex.VVpro.Presentation
{
  public sealed class ZertifikatWizardController: Torderel.Framework.PresentationModel.Controller, INotifyPropertyChanged, IDisposable
  {
		private IDataManager dataManager;

    private IMessageService messageService;
    private ITorderelManager torderelManager;

    private Torderel.Ixrenex.VVpro.Interface.TempFolderManager.IEuvvTempFolderManager tempFolderManager;
    private Torderel.Ixrenex.VVpro.Interface.TempFolderManager.IEuvvTempFolder tmpFolder;

    Torderel.Ixrenex.VVpro.Interface.structZertifikatWizardMaske zertifikatMaske;
    private IEuvvLfUManager euvvLfUManager;

    private bool isDisposed = false;

		  public event PropertyChangedEventHandler PropertyChanged;

      public string PEMDateiname { get; set; }

      public bool PEMChanged { get; set; }

      public string PPKDateiname { get; set; }

      public bool PPKChanged  { get; set; }

      public string ZertifikatNameFree { get; set; }

      public Int32 ID { get; set; }

      public bool PuttyGenActive { get; set; }
    public Byte[] PEMBlob { get; set; }
    public Byte[] PPKBlob { get; set; }

      /// <summary>
      /// Created once per controller and reused, so StartPuttyGen should run only once per
      /// instance; a second call would add another Exited handler.
      /// </summary>
      private Process puttygen = new System.Diagnostics.Process();
    public ZertifikatWizardController([ServiceDependency] IDataManager dataManager,
                                      [ServiceDependency] IMessageService messageService,
                                      [ServiceDependency] ITorderelManager torderelManager,
                                      [ServiceDependency] IEuvvLfUManager euvvLfUManager,
                                      [ServiceDependency] Torderel.Ixrenex.VVpro.Interface.TempFolderManager.IEuvvTempFolderManager tempFolderManager)
    {
      this.dataManager = dataManager;
      this.messageService = messageService;
      this.torderelManager = torderelManager;
      this.euvvLfUManager = euvvLfUManager;

      this.tempFolderManager = tempFolderManager;
      // The temp folder exists from construction on and is deleted only in ExitHandler, so it
      // stays behind when the tool is never started or fails to start.
      tmpFolder = tempFolderManager.CreateTempFolder();
    }

    /// <summary>
    /// Creates a smart part of the specified type and adds it to the work item.
    /// </summary>
    /// <param name="smartPartKey">The key with which the smart part is added.</param>
    /// <param name="smartPartType">The type of the smart part to create.</param>
    public void CreateSmartPart(string smartPartKey, Type smartPartType)
    {
      ISmartPartManager smartParts = WorkItem.Services.Get<ISmartPartManager>();
      smartParts.AddNewSmartPart(smartPartKey, smartPartType, WorkItem);
    }

    /// <summary>
    /// Converts a non-negative value to a string in the base given by the length of baseChars, most
    /// significant digit first. With baseChars "01", 6 yields "110". Zero yields the first
    /// character, because the loop runs at least once. A negative value gives a negative index, and
    /// an empty baseChars gives a division by zero.
    /// </summary>
    public static string IntToString(int value, char[] baseChars)
    {
      string result = string.Empty;
      int targetBase = baseChars.Length;

      do
      {
        result = baseChars[value % targetBase] + result;
        value = value / targetBase;
      }
      while (value > 0);

      return result;
    }

    public structZertifikatWizardMaske ZertifikatMaske
    {
      get { return zertifikatMaske; }
      set { zertifikatMaske = value; }
    }

    public void LoadZertifikat()
		{

      // Throws if the state entry is missing, because null cannot be unboxed to a struct.
      ZertifikatMaske = (structZertifikatWizardMaske)base.State["Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.ZertifikatMaske"];

      PEMChanged  = zertifikatMaske.PEMChanged;
      PPKChanged  = zertifikatMaske.PPKChanged;
      PEMDateiname = zertifikatMaske.PEMDateiname;
      PPKDateiname = zertifikatMaske.PPKDateiname;
      PEMBlob = zertifikatMaske.PEMBlob;
      PPKBlob = zertifikatMaske.PPKBlob;
      ID = zertifikatMaske.ID;
      ZertifikatNameFree = zertifikatMaske.ZertifikatNameFree;

		}

    internal void StartPuttyGen()
    {
      Torderel.Framework.ResourceDataModel.IResourceDataManager rdMgr = this.WorkItem.Services.Get<IResourceDataManager>(true);

      try
      {
        string puttygenPath = System.IO.Path.Combine(torderelManager.ToolsPath, "PUTTYGEN.EXE");
        puttygen.StartInfo.FileName = puttygenPath;
        // The file name is quoted so that paths with spaces reach the tool as one argument.
        puttygen.StartInfo.Arguments = "\"" + PEMDateiname + "\"";
        // Without EnableRaisingEvents the Exited event never fires, and then neither the cleanup
        // nor the button event runs.
        puttygen.EnableRaisingEvents = true; // EVVSUP-30235
        puttygen.Exited += new System.EventHandler(ExitHandler); // EVVSUP-30235
        puttygen.StartInfo.WorkingDirectory = torderelManager.ToolsPath;
        // Start returns at once, so the tool runs alongside the wizard; the remaining work happens
        // in ExitHandler on a thread-pool thread.
        puttygen.Start();

      }
      catch (System.Exception e)
      {
        messageService.ShowModal(torderelManager.IRWPlugInModeEnabled,"EVV00068");
        EuvvExceptionHandler.TraceException(e, "Torderel.Ixrenex.VVpro.TraceCategory");

        // Visibility of OK and Cancel Buttons on the Wizard
        FirePuttyGenExitedEvent();

        // Rethrow the Exception again. This way, the global exception handler can show the error message.
        throw;
      }
    }

    private void ExitHandler(object sender, EventArgs e)
    {
      try
      {
        try
        {
            // Runs on the Exited thread, not the UI thread.
            tempFolderManager.DeleteTempFolder(tmpFolder);
          }
        catch (Exception ex)
        {
          // Only traced: a rethrow here would escape the Exited callback, which is outside any
          // caller's try block, and end the program.
          EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
        }
			}
			finally
      {
        // Visibility of OK and Cancel Buttons on the Wizard
        FirePuttyGenExitedEvent();
			}
		}

    [EventPublication("Torderel.Ixrenex.VVpro.Events.Zertifikate.PuttyGenExited")]
    public event EventHandler PuttyGenExitedEvent;
    public void FirePuttyGenExitedEvent()
    {
      if (PuttyGenExitedEvent != null)
      {
        this.PuttyGenExitedEvent("PuttyGenExitedEvent", null);
      }
    }
    /// <summary>
    /// Builds the result from the current properties and takes the ID from the loaded mask unless
    /// the property holds a positive value. Changed key files are read fresh from disk, so they
    /// must still exist at this point.
    /// </summary>
    internal structZertifikatWizardMaske
          SaveZertifikat()
    {
      structZertifikatWizardMaske strZertifikatTemp = new structZertifikatWizardMaske();

      strZertifikatTemp.ID             = zertifikatMaske.ID;
      strZertifikatTemp.PEMDateiname   = PEMDateiname;
      strZertifikatTemp.PEMChanged     = PEMChanged;
      strZertifikatTemp.PPKDateiname   = PPKDateiname;
      strZertifikatTemp.PPKChanged     = PPKChanged;
      strZertifikatTemp.PEMBlob        = PEMBlob;
      strZertifikatTemp.PPKBlob        = PPKBlob;
      strZertifikatTemp.ZertifikatNameFree = ZertifikatNameFree;

      if (PEMChanged)
      {
        strZertifikatTemp.PEMBlob = File.ReadAllBytes(PEMDateiname);
      }

      if (PPKChanged)
      {
        strZertifikatTemp.PPKBlob = File.ReadAllBytes(PPKDateiname);
      }

      if (ID > 0)
        strZertifikatTemp.ID     = ID;

      if (strZertifikatTemp.PEMChanged)
      messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00074");
      try
      {
        // When the PEM changed, the PPK file is deleted even if PPKChanged is set; that file has
        // already been read into the blob above. Deleting a file that does not exist raises no
        // error.
        if (strZertifikatTemp.PEMChanged)
          File.Delete(strZertifikatTemp.PPKDateiname);
      }
      catch (Exception ex)
      {
        messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00073");
        EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
        throw;
      }

      return strZertifikatTemp;
    }

		public void PEMMessage()
		{
        messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00025");
		}


		public void PPKMessage()
		{
        messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00026");
		}


    public void NameMessage()
    {
      messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00027");
    }

    public void UpdateDataBindings()
		{
			// inform mvvm pattern controller that properties has been changed
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs("Text"));
		}


    
    public void Dispose()
    {
            this.Dispose(true);
            GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
            if (!this.isDisposed)
            {
                if (disposing)
                {
                    // Only the process object is released here, off the UI thread (the tool's Exited handler
                    // holds the process object's lock while it waits for the UI thread); the temp folder is not touched.
                    if (puttygen != null)
                        System.Threading.ThreadPool.QueueUserWorkItem(state => puttygen.Dispose());
                }
                this.isDisposed = true;
            }

    }
  }
}
