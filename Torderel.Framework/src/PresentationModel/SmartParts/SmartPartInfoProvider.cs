namespace Torderel.Framework.PresentationModel.SmartParts
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;

  /// <summary>
  /// Designer component that holds the SmartPartInfos of a view; the view answers
  /// <see cref="ISmartPartInfoProvider.GetSmartPartInfo"/> through it.
  /// </summary>
  public class SmartPartInfoProvider : Component, ISmartPartInfoProvider
  {
    private readonly List<ISmartPartInfo> items = new List<ISmartPartInfo>();

    /// <inheritdoc />
    public event EventHandler RefreshSmartPartInfo;

    /// <summary>
    /// Gets the SmartPartInfos held.
    /// </summary>
    public IList<ISmartPartInfo> Items => this.items;

    /// <summary>
    /// Gets the first SmartPartInfo of the given type (or derived from it), or null.
    /// </summary>
    /// <param name="smartPartInfoType">The type of the SmartPartInfo.</param>
    /// <returns>The SmartPartInfo or null.</returns>
    public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
    {
      foreach (var item in this.items)
      {
        if (item != null && (smartPartInfoType == null || smartPartInfoType.IsInstanceOfType(item)))
        {
          return item;
        }
      }

      return null;
    }

    /// <summary>
    /// Raises <see cref="RefreshSmartPartInfo"/>.
    /// </summary>
    public void Refresh()
    {
      this.RefreshSmartPartInfo?.Invoke(this, EventArgs.Empty);
    }
  }
}
