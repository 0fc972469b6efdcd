// Namespaces the code names in its using directives; their types follow in the files beside this one.
namespace Torderel.CC.CSharp { }
namespace Torderel.CC.Interfaces { }
namespace Torderel.ConfigDB.Interfaces { }
namespace Torderel.Framework.ActionModel.ActionMenu { }
namespace Torderel.Framework.ActionModel.ActionMenu.Xml { }
namespace Torderel.Framework.ActionModel.ActionToolbar { }
namespace Torderel.Framework.ActionModel.ActionToolbar.Xml { }
namespace Torderel.Framework.ActionModel.Base { }
namespace Torderel.Framework.ConversationModel { }
namespace Torderel.Framework.EventModel.Events { }
namespace Torderel.Framework.Help { }
namespace Torderel.Framework.IO { }
namespace Torderel.Framework.MicroParts { }
namespace Torderel.Framework.MicroParts.Interface { }
namespace Torderel.Framework.MicroParts.ItemSelector { }
namespace Torderel.Framework.MicroParts.MessageBoxManagement { }
namespace Torderel.Framework.MicroParts.SettingsDialog { }
namespace Torderel.Framework.MicroParts.Wizard { }
namespace Torderel.Framework.Model { }
namespace Torderel.Framework.Persistence { }
namespace Torderel.Framework.PresentationModel.AbstractBases { }
namespace Torderel.Framework.PresentationModel.Collections { }
namespace Torderel.Framework.PresentationModel.CommandAndTask { }
namespace Torderel.Framework.PresentationModel.Commands { }
namespace Torderel.Framework.PresentationModel.Menus { }
namespace Torderel.Framework.RequestModel { }
namespace Torderel.Framework.Resources { }
namespace Torderel.Framework.Security.SecurityMessages { }
namespace Torderel.Framework.Services { }
namespace Torderel.Framework.Services.Interface { }
namespace Torderel.Framework.StateManagement { }
namespace Torderel.Framework.Util { }
namespace Torderel.Framework.Windows.Controls.SettingsDialog { }
namespace Torderel.Framework.Windows.Forms.TabControls { }
namespace Torderel.Framework.Windows.Forms.Themes { }
namespace Torderel.Framework.Windows.Forms.ToolWindows { }
namespace Torderel.Framework.WindowsUI { }
namespace Torderel.Irw.BusinessComponents.BRAM.Shared.Interface.Data { }
namespace Torderel.Irw.BusinessComponents.Branchenberichte.Shared.Interface { }
namespace Torderel.Irw.Kernel { }
namespace Torderel.IrwBasis.Kernel { }
namespace Torderel.IrwBasis.Kernel.Resources { }
namespace Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface { }
namespace Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface.SettingSections { }
namespace Torderel.Raltevan.BusinessComponents.Basisdienste.PaketManager.Interface { }
namespace Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface { }
namespace Torderel.Raltevan.BusinessComponents.Office.FilesConverter { }
namespace Torderel.Raltevan.BusinessComponents.Office.FilesConverter.Framework { }
namespace Torderel.Raltevan.BusinessComponents.Office.FilesConverter.Interface { }
namespace Torderel.Raltevan.BusinessComponents.Office.FilesConverter.WorkItem { }
namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BaseImpl { }
namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface { }
namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ValueObject { }
namespace Torderel.Raltevan.Kernel { }
namespace Torderel.Raltevan.Kernel.Interface { }
namespace Torderel.Raltevan.Kernel.Resources { }
namespace Torderel.Raltevan.Kernel.StandardActionServices.Interface { }
namespace Torderel.Raltevan.OpenXml.Word { }
namespace Torderel.Raltevan.SystemComponents.Cockpit.Interface { }
namespace Torderel.Raltevan.SystemComponents.Report.Interface { }
namespace Torderel.Raltevan.SystemComponents.Report.Interface.Exceptions { }
namespace Torderel.Raltevan.Windows.Forms { }
namespace Torderel.Raltevan.Windows.Forms.Exceptions { }
namespace Torderel.Unternehmensanalyse.FileConcatenate { }
namespace Torderel.Irw.Kernel
{
  /// <summary>Result of an IRW service call carrying one value.</summary>
  public class ServiceResultValueBase<T> : Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<T>
  {
  }

  /// <summary>Base of the IRW work items.</summary>
  public class WorkItemBase : Torderel.Raltevan.Kernel.RaltevanWorkItemBase
  {
  }
}
namespace Torderel.Raltevan.SystemComponents.Report.Interface
{
  /// <summary>A chart of an evaluation as the preview offers it.</summary>
  public interface IChartFxSettings
  {
    /// <summary>
    /// The contract gives this property no setter, so code that holds an IChartFxSettings can read
    /// the chart's title but never change it.
    /// </summary>
    string Title { get; }
  }
}
