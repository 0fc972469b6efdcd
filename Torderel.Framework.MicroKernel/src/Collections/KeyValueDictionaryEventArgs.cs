namespace Torderel.Framework.Collections
{
  using System;

  public sealed class KeyValueDictionaryEventArgs<TKey, TValue> : EventArgs
  {
    /// <summary>
    /// Reason and key are stored unchecked. Null, or default(TKey), is kept as given.
    /// </summary>
    public KeyValueDictionaryEventArgs(string reason, TKey key)
    {
      this.reason = reason;
      this.key = key;
    }

    private KeyValueDictionaryEventArgs()
    {
    }

    public TKey Key
    {
      get { return key; }
    }

    public string Reason
    {
      get { return reason; }
    }

    #region data

    readonly TKey key;

    readonly string reason;

    #endregion
  }
}
