using System;
using System.Linq;
using Torderel.Framework.Progress;
using Torderel.Database.Conserve;

namespace Torderel.Database.PublicInterfaces.SqlBatch
{
    /// <summary>
    /// Progress Handler that is used to notify the user about progress.
    /// </summary>
    public class SqlBatchProgressHandler : IProgress<ProgressEvent>
    {
        private readonly Action<string, string> _onEndScript;
        private readonly Func<int, int, string, MsSqlBatCancel> _onGoBatch;
        private readonly Action<MsSqlBatCancel> _onCancel;
        private readonly Action<string, string> _onStartScript;

        /// <summary>
        /// Initializes a new instance of the SqlBatchProgressHandler class.
        /// </summary>
        public SqlBatchProgressHandler(Action<string, string> onStartScript, Action<string, string> onEndScript, Func<int, int, string, MsSqlBatCancel> onGoBatch, Action<MsSqlBatCancel> onCancel)
        {
            // Every callback may be null except onCancel, which is called without a check whenever
            // onGoBatch returns anything other than None.
            _onStartScript = onStartScript;
            _onEndScript = onEndScript;
            _onGoBatch = onGoBatch;
            _onCancel = onCancel;
        }

        /// <summary>
        /// Reports a progress update.
        /// </summary>
        /// <param name="value">value</param>
        public void Report(ProgressEvent value)
        {
            // Dispatches by event type: start script, end script, then go batch. Any other
            // ProgressEvent is ignored.
            var startScriptEvent = value as StartScriptProgressEvent;
            if(startScriptEvent == null)
            {
                var endScriptEvent = value as EndScriptProgressEvent;
                if(endScriptEvent == null)
                {
                    var goBatchEvent = value as GoBatchProgressEvent;
                    if(goBatchEvent != null)
                    {
                        // Without a go-batch callback the event is dropped, and no cancel can be
                        // raised from it.
                        if(_onGoBatch == null)
                            return;

                        var result = _onGoBatch((int)goBatchEvent.Count, (int)goBatchEvent.TotalCount, goBatchEvent.Statement);
                        // Any result other than None is handed to _onCancel, so the callback's
                        // return value decides whether the batch run stops.
                        if(result != MsSqlBatCancel.None)
                            _onCancel(result);
                    }
                }
                else
                    _onEndScript?.Invoke(endScriptEvent.Script, endScriptEvent.Database);
            }
            else
                _onStartScript?.Invoke(startScriptEvent.Script, startScriptEvent.Database);
        }
    }
}
