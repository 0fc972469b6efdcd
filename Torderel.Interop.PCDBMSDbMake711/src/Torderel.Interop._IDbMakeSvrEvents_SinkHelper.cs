using System.Runtime.InteropServices;

namespace Torderel.Interop.PCDBMSDbMake711
{
  /// <summary>
  /// Hidden from type-library browsers. Each instance is registered with the native component as
  /// its own event connection.
  /// </summary>
  [TypeLibType((short) ((int) TypeLibTypeFlags.FHidden | 0))]
  [ClassInterface(ClassInterfaceType.None)]
  public sealed class _IDbMakeSvrEvents_SinkHelper : _IDbMakeSvrEvents
  {
    /// <summary>
    /// The provider sets only one of these four delegates per instance, so a sink forwards exactly
    /// one kind of event and ignores the rest.
    /// </summary>
    public _IDbMakeSvrEvents_OnMessageEventHandler m_OnMessageDelegate;
    public _IDbMakeSvrEvents_OnBeforeScriptExecuteEventHandler m_OnBeforeScriptExecuteDelegate;
    public _IDbMakeSvrEvents_OnAfterScriptExecuteEventHandler m_OnAfterScriptExecuteDelegate;
    public _IDbMakeSvrEvents_OnBatchExecuteEventHandler m_OnBatchExecuteDelegate;
    /// <summary>
    /// Cookie returned by Advise. It is kept so that Unadvise can later detach this exact sink.
    /// </summary>
    public int m_dwCookie;

    internal _IDbMakeSvrEvents_SinkHelper()
    {
      this.m_dwCookie = 0;
      this.m_OnMessageDelegate = null;
      this.m_OnBeforeScriptExecuteDelegate = null;
      this.m_OnAfterScriptExecuteDelegate = null;
      this.m_OnBatchExecuteDelegate = null;
    }

    /// <summary>
    /// Runs on whatever thread the native component raises the event on. With no handler attached,
    /// the message is dropped.
    /// </summary>
    public void OnMessage(DBMAKE_ONMESSAGE lEvntType, short iMSgTyp, string bstrMessage)
    {
      if (this.m_OnMessageDelegate == null)
        return;
      this.m_OnMessageDelegate(lEvntType, iMSgTyp, bstrMessage);
    }

    /// <summary>
    /// The handler may write lDBMakeCancel, and the value travels back to the native caller through
    /// the ref. With no handler, the value the caller passed in is returned unchanged.
    /// </summary>
    public void OnBeforeScriptExecute(string bstrScriptName, int lCurrScript, int lMaxScripts, ref DBMAKE_CANCEL lDBMakeCancel)
    {
      if (this.m_OnBeforeScriptExecuteDelegate == null)
        return;
      this.m_OnBeforeScriptExecuteDelegate(bstrScriptName, lCurrScript, lMaxScripts, ref lDBMakeCancel);
    }

    public void OnAfterScriptExecute(string bstrScriptName, int lCurrScript, int lMaxScripts)
    {
      if (this.m_OnAfterScriptExecuteDelegate == null)
        return;
      this.m_OnAfterScriptExecuteDelegate(bstrScriptName, lCurrScript, lMaxScripts);
    }

    /// <summary>
    /// Same ref contract as OnBeforeScriptExecute: the handler's choice in lDBMakeCancel goes back
    /// to the native side.
    /// </summary>
    public void OnBatchExecute(string BatchSQL, int lSingleRecords, int lBatchRecords, ref DBMAKE_CANCEL lDBMakeCancel)
    {
      if (this.m_OnBatchExecuteDelegate == null)
        return;
      this.m_OnBatchExecuteDelegate(BatchSQL, lSingleRecords, lBatchRecords, ref lDBMakeCancel);
    }
  }
}
