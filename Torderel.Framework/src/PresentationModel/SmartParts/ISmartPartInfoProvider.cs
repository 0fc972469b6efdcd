namespace Torderel.Framework.PresentationModel.SmartParts
{
  using System;
  using Torderel.Framework.Diagnostics;

  /// <summary>
  /// Provides SmartPartInfos with larger information block.
  /// </summary>
  public interface ISmartPartInfoProvider
  {
    /// <summary>
    /// Gets the smart part information.
    /// </summary>
    /// <param name="smartPartInfoType">The type of the SmartPartInfo.</param>
    /// <returns>An <see cref="ISmartPartInfo"/> instance of type <c>smartPartInfoType</c>.</returns>
    [CanBeNull]
    ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType);

    /// <summary>
    /// Occurs when the smart part information is about to be refreshed.
    /// </summary>
    event EventHandler RefreshSmartPartInfo;
  }
}
