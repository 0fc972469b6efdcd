/*
 * Input kinds of a view selection; their ordinals run from zero in declaration order.
 */
namespace Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface
{
  public enum ViewSelectInputType
  {
    Ack,
    Form,
    SmartPart,
    Tab,
    View
  }
}
