/*
 * Wraps an EOBrowsingInfo in a Result and derives the result type and message from the info's own
 * result; a null info throws ArgumentNullException.
 */
using System;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  [DsbKnownType]
  public class EOBrowsingResult : Crosscut.Result
  {
    private EOBrowsingInfo browsingInfo;

    [DataMember]
    public EOBrowsingInfo BrowsingInfo
    {
      get { return this.browsingInfo; }
      // Replacing BrowsingInfo does not recompute ResultType or ResultMessage; only the
      // constructor derives them.
      set { this.browsingInfo = value; }
    }
    public EOBrowsingResult(EOBrowsingInfo browsingInfo)
    {
      if (browsingInfo == null)
      {
        throw new ArgumentNullException("browsingInfo");
      }

      this.browsingInfo = browsingInfo;

      // The message is the enum name, for example "Canceled". Ok maps to Success, Canceled maps to
      // Failed, and every other value maps to Exceptional.
      this.ResultMessage = browsingInfo.Result.ToString();
      if (browsingInfo.Result == BrowsingInfoResult.Ok)
      {
        this.ResultType = ResultType.Success;
      }
      else if (browsingInfo.Result == BrowsingInfoResult.Canceled)
      {
        this.ResultType = ResultType.Failed;
      }
      else
      {
        this.ResultType = ResultType.Exceptional;
      }
    }
  }
}
