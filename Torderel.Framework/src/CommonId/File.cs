namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for File
    /// </summary>
    public static class File
    {
        /// <summary>
        /// Annual data transfer
        /// </summary>
        public const string AnnualDataTransfer = "File.AnnualDataTransfer";


        /// <summary>
        /// Close
        /// </summary>
        public const string Close = "File.Close";

        /// <summary>
        /// Delete
        /// </summary>
        public const string Delete = "File.Delete";

        /// <summary>
        /// Dial
        /// </summary>
        public const string Dial = "File.Dial";

        /// <summary>
        /// Dial Toolbar
        /// </summary>
        public const string DialToolBar = "File.DialToolbar";

        /// <summary>
        /// Exit
        /// </summary>
        public const string Exit = "File.Exit";

        /// <summary>
        /// Export
        /// </summary>
        public const string Export = "File.Export";

        /// <summary>
        /// Get data
        /// </summary>
        public const string GetData = "File.GetData";

        /// <summary>
        /// Group [Datei]
        /// </summary>
        public const string Group = "File.Group";

        /// <summary>
        /// Import
        /// </summary>
        public const string Import = "File.Import";

        /// <summary>
        /// New
        /// </summary>
        public const string New = "File.New";

        /// <summary>
        /// Object manager
        /// </summary>
        public const string ObjectManager = "File.ObjectManager";

        /// <summary>
        /// Open
        /// </summary>
        public const string Open = "File.Open";

        /// <summary>
        /// Output
        /// </summary>
        public const string Output = "File.Output";

        /// <summary>
        /// Pass on
        /// </summary>
        public const string PassOn = "File.PassOn";

        /// <summary>
        /// Print preview
        /// </summary>
        public const string Preview = "File.Preview";

        /// <summary>
        /// Print
        /// </summary>
        public const string Print = "File.Print";

        /// <summary>
        /// Save
        /// </summary>
        public const string Save = "File.Save";

        /// <summary>
        /// Save and close
        /// </summary>
        public const string SaveAndClose = "File.SaveAndClose";

        /// <summary>
        /// Save and close
        /// </summary>
        public const string SaveAndCloseToolBar = "File.SaveAndCloseToolBar";

        /// <summary>
        /// Save and new
        /// </summary>
        public const string SaveAndNew = "File.SaveAndNew";

        /// <summary>
        /// Save and new with keeping data
        /// </summary>
        public const string SaveAndNewWithData = "File.SaveAndNewWithData";

        /// <summary>
        /// Save and new with data resetting
        /// </summary>
        public const string SaveAndNewWithoutData = "File.SaveAndNewWithoutData";

        /// <summary>
        /// Save and new with keeping data
        /// </summary>
        public const string SaveAndNewWithDataToolBar = "File.SaveAndNewWithDataToolBar";

        /// <summary>
        /// Save and new with data resetting
        /// </summary>
        public const string SaveAndNewWithoutDataToolBar = "File.SaveAndNewWithoutDataToolBar";

        /// <summary>
        /// Save as
        /// </summary>
        public const string SaveAs = "File.SaveAs";

        /// <summary>
        /// Send data
        /// </summary>
        public const string SendData = "File.SendData";

        /// <summary>
        /// Window content
        /// </summary>
        public const string WindowContent = "File.WindowContent";

        /// <summary>
        /// Window content export
        /// </summary>
        public const string WindowContentExport = "File.WindowContentExport";



        /// <summary>
        /// Document management (AGS)
        /// </summary>
        public const string DocumentManagementAGS = "File.DocumentManagementAGS";

        /// <summary>
        /// Document management (direct)
        /// </summary>
        public const string DocumentManagementDirectAGS = "File.DocumentManagementDirectAGS";

        /// <summary>
        /// Print (AGS)
        /// </summary>
        public const string PrintAGS = "File.PrintAGS";

        /// <summary>
        /// Print (direct)
        /// </summary>
        public const string PrintDirectAGS = "File.PrintDirectAGS";

        /// <summary>
        /// Print grid (AGS)
        /// </summary>
        public const string PrintGrid = "File.PrintGrid";

        /// <summary>
        /// Print grid (direct)
        /// </summary>
        public const string PrintGridDirect = "File.PrintGridDirect";

        /// <summary>
        /// Print (AGS) toolbar button menu
        /// </summary>
        public const string PrintAGSToolBarMenu = "File.PrintAGSToolBarMenu";

        /// <summary>
        /// Print (direct) toolbar button menu
        /// </summary>
        public const string PrintDirectAGSToolBarMenu = "File.PrintDirectAGSToolBarMenu";

        /// <summary>
        /// Print grid (AGS) toolbar button menu
        /// </summary>
        public const string PrintGridToolBarMenu = "File.PrintGridToolBarMenu";

        /// <summary>
        /// Print grid (direct) toolbar button menu
        /// </summary>
        public const string PrintGridDirectToolBarMenu = "File.PrintGridDirectToolBarMenu";

        /// <summary>
        /// Send e-mail (AGS)
        /// </summary>
        public const string SendEmailAGS = "File.SendEmailAGS";

        /// <summary>
        /// Send e-mail (direct)
        /// </summary>
        public const string SendEmailDirectAGS = "File.SendEmailDirectAGS";

        /// <summary>
        /// Window content export (AGS)
        /// </summary>
        public const string WindowContentExportAGS = "File.WindowContentExportAGS";

        /// <summary>
        /// Window content export (direct)
        /// </summary>
        public const string WindowContentExportDirectAGS = "File.WindowContentExportDirectAGS";

        /// <summary>
        /// Send e-mail (AGS) toolbar button menu
        /// </summary>
        public const string SendEmailAGSToolBarMenu = "File.SendEmailAGSToolBarMenu";

        /// <summary>
        /// Send e-mail (direct) toolbar button menu
        /// </summary>
        public const string SendEmailDirectAGSToolBarMenu = "File.SendEmailDirectAGSToolBarMenu";

        /// <summary>
        /// Window content export (AGS) toolbar button menu
        /// </summary>
        public const string WindowContentExportAGSToolBarMenu = "File.WindowContentExportAGSToolBarMenu";

        /// <summary>
        /// Window content export (direct) toolbar button menu
        /// </summary>
        public const string WindowContentExportDirectAGSToolBarMenu = "File.WindowContentExportDirectAGSToolBarMenu";

        /// <summary>
        /// Document management (AGS) toolbar button menu
        /// </summary>
        public const string DocumentManagementAGSToolBarMenu = "File.DocumentManagementAGSToolBarMenu";

        /// <summary>
        /// Document management (direct) toolbar button menu
        /// </summary>
        public const string DocumentManagementDirectAGSToolBarMenu = "File.DocumentManagementDirectAGSToolBarMenu";
    }
}
