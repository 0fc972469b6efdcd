// Namespaces that files of this assembly import but no type of the product fills any more.
// Declaring them keeps those using directives valid.
namespace Torderel.Framework.Services { }
namespace Torderel.Framework.PresentationModel.Services { }
namespace Torderel.Framework.PresentationModel.Events { }
namespace Torderel.Framework.Hosting { }
namespace Torderel.Framework.Hosting.Interface { }
namespace Torderel.Framework.HostingModel { }
namespace Torderel.Framework.Globalization { }
namespace Torderel.Framework.Gui.Topic { }
namespace Torderel.Framework.Serialization { }
namespace Torderel.Framework.Xacml.Authorization { }
namespace Torderel.Framework.ObjekthierarchieModel { }
namespace Torderel.Library.DataObjectResource.Base { }
namespace Torderel.Framework.Diagnostics.RealTimeTracing.TraceItems { }
