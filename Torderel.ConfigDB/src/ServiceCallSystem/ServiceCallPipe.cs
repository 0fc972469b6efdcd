/*
 * Runs a background thread that serves one named pipe per process. The thread accepts one client
 * at a time, reads the whole request as text, hands it to ExecuteExternalServiceCall, and writes
 * the returned output back before it closes the connection. A single shared instance holds the
 * thread. IsServiceRunEnabled is the loop condition, and StopPipeService clears it and then
 * connects once itself, so the thread can leave its blocking wait and see the change.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using Torderel.ConfigDB.BusinessLogic;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.InternalSettings;
using Torderel.Framework.ApplicationModel;
using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.ConfigDB.ServiceCallSystem
{
    /// <summary>
    /// This is the user of the service call pipe. The pipe itself is cared by the pipe host service. 
    /// Receives service calls from the pipe and handles them.
    /// </summary>
    internal class ServiceCallPipe
    {
        /// <summary>
        /// Guards both creation of the singleton and starting of the thread.
        /// </summary>
        private static readonly object LockObject = new object();
        private static ServiceCallPipe _instance;

        private Thread PipeThread;

        public static ServiceCallPipe Instance
        {
            get
            {
                lock(LockObject)
                {
                    if (_instance != null)
                        return _instance;

                    return _instance = new ServiceCallPipe();
                }
            }
        }
        
        private ServiceCallPipe()
        {
        }

        private static string UniquePipeName
        {
            get
            {
                // The name includes the current process's id string, so each process listens on
                // its own pipe.
                return "E443ConfigDbProServicePipe_{0}".FormatInvariant(CurrentProcessInfo.IdString);
            }
        }

        /// <summary>
        /// Read by the pipe thread at the top of every loop pass; StopPipeService clears it.
        /// </summary>
        private bool IsServiceRunEnabled { get; set; }

        public bool IsServiceStarted
        {
            get
            {
                return PipeThread != null && PipeThread.IsAlive;
            }
        }

        /// <summary>
        /// PipeThread must be set: after StopPipeService, or before any start, it is null and this
        /// call throws.
        /// </summary>
        public bool JoinToPipeThread(int tryAccessTime)
        {
            return PipeThread.Join(tryAccessTime);
        }
        
        public bool IsPipeThread
        {
            get
            {
                // True only when the caller is running on the pipe thread itself.
                if (Thread.CurrentThread == PipeThread)
                    return true;

                return false;
            }
        }
        
        public void StartPipeService()
        {
            // Starts the pipe only when the internal setting enables it; ForceStartPipeService
            // skips that check.
            if (InternalSettingsTyped.GetTypedInternalSettings().ScEnableBackgroundServiceCallPipe)
                ForceStartPipeService();
        }
        
        public void ForceStartPipeService()
        {
            try
            {
                lock (LockObject)
                {
                    // A thread is started only when none is recorded, so repeated calls do not
                    // start a second listener. The StopPipeService call beforehand only clears the
                    // run flag at this point, because no thread exists yet.
                    if (PipeThread == null)
                    {
                        StopPipeService();

                        IsServiceRunEnabled = true;
                        PipeThread = new Thread(RunPipeService);
                        PipeThread.Name = "ConfigDB ServiceCallPipeThread";
                        // A background thread does not keep the process alive when it exits.
                        PipeThread.IsBackground = true;
                        PipeThread.Start();
                    }
                }
            }
            catch
            {
                // Be quiet on any error
            }
        }
        
        public void StopPipeService()
        {
            try
            {
                IsServiceRunEnabled = false;

                // A blocked WaitForConnection returns only when a client connects, so a
                // short-lived client connection with a 1 ms timeout wakes the thread. The thread
                // then serves that empty request, loops back and finds the run flag cleared.
                if (IsServiceStarted)
                {
                    // Cause a connect thus that the pipe thread leaves the termination

                    using (var pipe = new NamedPipeClientStream(".", UniquePipeName, PipeDirection.Out))
                    {
                        try
                        {
                            pipe.Connect(1);
                        }
                        catch 
                        {
                            // Catch any exception up here because of pipe still open by the pipe service
                        }
                    }

                    // The reference is dropped without joining the thread, so it may still be
                    // finishing its current pass; this also lets a later ForceStartPipeService
                    // create a new thread.
                    PipeThread = null;
                }
            }
            catch
            {
                // Be quiet on any error
            }
        }

        private void RunPipeService()
        {
            while (IsServiceRunEnabled)
            {
                // A new server stream is created for every connection and disposed after the
                // reply, so each client gets exactly one request and one response. The value -1
                // allows the maximum number of server instances.
                using (var pipe = new NamedPipeServerStream(UniquePipeName, PipeDirection.InOut, -1))
                {
                    pipe.WaitForConnection();

                    try
                    {
                        // Handle the pipe 

                        var serviceCallAsXmlString = ReadFromPipe(pipe);
                        // An empty request, such as the wake-up connection from StopPipeService,
                        // gets no reply.
                        if (!string.IsNullOrEmpty(serviceCallAsXmlString))
                        {
                            var executeExternalServiceCall = new ExecuteExternalServiceCall();
                            var outputAsString = executeExternalServiceCall.ExecuteServiceCall(serviceCallAsXmlString);
                            WriteToPipe(pipe, outputAsString);
                        }
                    }
                    catch (IOException)
                    {
                        // Catch all errors of the pipe service
                    }
                    catch (Exception)
                    {
                        // Catch all errors of the pipe service
                    }
                }
            }
        }

        /// <summary>
        /// Lines are read while Peek reports a character above zero; ReadLine strips the line
        /// breaks, so "a\nb" is returned as "ab". The reader is not disposed, because disposing it
        /// would close the pipe before the reply is written.
        /// </summary>
        private static string ReadFromPipe(NamedPipeServerStream pipe)
        {
            var retString = new System.Text.StringBuilder();

            var reader = new System.IO.StreamReader(pipe);
            while (reader.Peek() > 0)
            {
                retString.Append(reader.ReadLine());
            }

            return retString.ToString();
        }

        /// <summary>
        /// AutoFlush pushes the text into the pipe immediately; the writer is left undisposed so
        /// the pipe stays open until the server stream's using block ends.
        /// </summary>
        private static void WriteToPipe(NamedPipeServerStream pipe, string message)
        {
            var sw = new StreamWriter(pipe);
            sw.AutoFlush = true;
            sw.Write(message);
        }
    }
}
