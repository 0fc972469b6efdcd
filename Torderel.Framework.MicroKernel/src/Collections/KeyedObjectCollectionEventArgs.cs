namespace Torderel.Framework.Collections
{
  using System;

  public sealed class KeyedObjectCollectionEventArgs : EventArgs
  {
    /// <summary>
    /// These strings are the reasons KeyedObjectCollection passes. Subscribers can compare against
    /// them.
    /// </summary>
    public const string ReasonAdd = "Add";

    public const string ReasonRemove = "Remove";

    public const string ReasonClear = "Clear";

    public KeyedObjectCollectionEventArgs(string reason, string key)
    {
      this.reason = reason;
      this.key = key;
    }

    public string Key
    {
      get { return key; }
    }

    public string Reason
    {
      get { return reason; }
    }

    private KeyedObjectCollectionEventArgs()
    {
    }

    #region data

    readonly string reason;
    readonly string key;

    #endregion
  }
}
