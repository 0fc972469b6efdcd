/*
 * Keeps key/value items for the current logical call in one Hashtable stored in a named
 * CallContext slot, and copies them into a trace entry's additional infos on request.
 * SetContextItem creates the table lazily and stores it back, FlushContextItems drops the whole
 * slot, and ProcessContextItems only reads it. Items therefore stay attached to every later entry
 * until the slot is flushed.
 */
namespace Torderel.Framework.Diagnostics
{
  using System.Collections;
  using System.Diagnostics;
  using System.Runtime.Remoting.Messaging;

  /// <summary>
  /// Provides a small API used to assign additional info key/value-pairs to an <see cref="ITraceEntry"/>.
  /// </summary>
  /// <remarks>
  /// Usually, the additional infos are bundled with a traceentry at the moment when Write() is
  /// called on the <see cref="ITraceManager"/>. All currently available power items are stored as
  /// a series of keyvalue pairs. However, the Authentication Services of the Torderel.Framework
  /// subproject take over the task of monitoring the authentication status in various scenarios.
  /// One easy way for Authentication services to let the diagnostics trace mechanism trace the current user
  /// is <see cref="SetContextItem"/>. Usually with SetContextItem a new <see cref="CallContext"/> slot
  /// is used to store these power items.
  /// </remarks>
  internal static class ContextItems
  {
    /// <summary>
    /// The name of the <see cref="CallContext"/> slot used to store the items information
    /// </summary>
    public const string CallContextSlotName = "Torderel.Framework.Diagnostics.TraceManger.ContextItems";

    /// <summary>
    /// Puts a power item into the CallContext, overwriting an existing value with the same key.
    /// </summary>
    /// <param name="key">
    /// </param>
    /// <param name="value">
    /// </param>
    public static void SetContextItem([NotNull]object key, object value)
    {
      // Reuses the table already in the slot, or starts a new one when the slot is empty or holds
      // something other than a Hashtable, in which case that value is replaced.
      Hashtable callContextSlot = CallContext.GetData(CallContextSlotName) as Hashtable ?? new Hashtable();

      // use the '[]'-operator because it allows overwriting the pre-installed values
      callContextSlot[key] = value;

      // Storing back matters when a new table was just created; for an existing table the same
      // reference is stored again.
      CallContext.SetData(CallContextSlotName, callContextSlot);
    }

    /// <summary>
    /// Deletes all items in the <see cref="CallContext"/>.
    /// </summary>
    public static void FlushContextItems()
    {
      // FreeNamedDataSlot removes the whole PowerItems hashtable.
      CallContext.FreeNamedDataSlot(CallContextSlotName);
    }

    /// <summary>
    /// Puts all stored power items into the diagnostics logging infrastructure.
    /// </summary>
    /// <param name="traceEntry">
    /// </param>
    public static void ProcessContextItems(ITraceEntry traceEntry)
    {
      // A missing or empty slot means there is nothing to add, so the entry is left untouched.
      var callContextSlot = CallContext.GetData(CallContextSlotName) as Hashtable;
      if (callContextSlot == null || callContextSlot.Count == 0)
      {
        return;
      }

      // Items are added in hashtable order, not in the order they were set; each key goes in as
      // its ToString text and each value as stored.
      foreach (DictionaryEntry item in callContextSlot)
      {
        // add an additional information to the Trace.
        traceEntry.AdditionalInfos.Add(item.Key.ToString(), item.Value);
      }
    }
  }
}
