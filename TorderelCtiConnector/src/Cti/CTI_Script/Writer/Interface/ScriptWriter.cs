using Torderel.Cti.Buddylib;
namespace Torderel.Cti.CTI_Script.Writer.Interface
{
/// <summary>
/// ScriptWriter is an interface to the script recording tool. The recorder is accessed via reflection,
/// so the program that instantiates this class needs no compile-time reference to it.
/// </summary>
public class ScriptWriter
    {
        private object? scriptObject = null;
        private System.Reflection.MethodInfo? startRecording = null;
        private System.Reflection.MethodInfo? recordStep = null;
        private System.Reflection.MethodInfo? stopRecording = null;

        internal ScriptWriter(object? scriptObject)
        {
            this.scriptObject = scriptObject;
        }


        /// <summary>
        /// Returns false when no recorder object was given or it has no public StartRecording
        /// method; otherwise the recorder's own result is returned.
        /// </summary>
        public bool StartRecording(string scriptPath) 
        {
            if (scriptObject == null) return false;

            if (startRecording == null)
            {
                // Looked up once and cached; a lookup that finds nothing is tried again on the
                // next call.
                startRecording = scriptObject.GetType().GetMethod("StartRecording");
            }

            if (startRecording == null) return false;

            // The cast throws if the recorder's StartRecording does not return a bool.
            return (bool)startRecording.Invoke(scriptObject, [scriptPath]);
        }
        
        /// <summary>
        /// Does nothing when there is no recorder or no RecordStep method, so callers can record
        /// steps without checking first.
        /// </summary>
        public void RecordStep(CtiMethodes methode, ITorderelCtiData callData)
        {

            if (scriptObject == null) return;
            if (recordStep == null)
            {
                recordStep = scriptObject.GetType().GetMethod("RecordStep");
            }

            if (recordStep == null) return;

            // Exceptions from the recorder come back wrapped in TargetInvocationException.
            recordStep.Invoke(scriptObject, [methode, callData]);

        }

        /// <summary>
        /// Invoked with no arguments, so the recorder's StopRecording must take no parameters.
        /// </summary>
        public void StopRecording()
        {

            if (scriptObject == null) return;

            if (stopRecording == null)
            {
                stopRecording = scriptObject.GetType().GetMethod("StopRecording");
            }

            if (stopRecording == null) return;

            stopRecording.Invoke(scriptObject, null);
        }
    }
}
