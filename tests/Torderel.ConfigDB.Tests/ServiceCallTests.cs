/*
 * Runs service calls given as declaration text: a call name, a semicolon, then optional name=value
 * settings. The calls go either straight through the intern instance or over the named pipe the
 * current process serves. The answer is checked only for the call name and key words.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;
using Torderel.ConfigDB;
using Torderel.ConfigDB.ServiceCallSystem;
using Torderel.Framework.ApplicationModel;
using Xunit;

namespace Torderel.ConfigDB.Tests
{
    /// <summary>Service-call diagnostics by declaration text and over the per-process pipe.</summary>
    public class ServiceCallTests
    {
        [Fact]
        public void SettingsServiceCallReportsTheTypedSettings()
        {
            TestEnvironment.Init();
            string output = ConfigDBFactory.CreateConfigDBInternInstance().ExecuteServiceCall("ServiceCallKdbSettings;");

            Assert.Contains("ServiceCallKdbSettings", output);
            Assert.Contains("GtmProcessesForAutoCreateVersionFvt", output);
            Assert.Contains("xunit.console;mono", output);
        }

        [Fact]
        public void ServiceCallOverThePipeSwitchesTracing()
        {
            TestEnvironment.Init();
            ServiceCallPipe.Instance.ForceStartPipeService();
            string response;
            // The pipe name ends in this process's id string, so the client reaches the pipe that
            // ForceStartPipeService just started in the same process.
            using (var pipe = new NamedPipeClientStream(".", "E443ConfigDbProServicePipe_" + CurrentProcessInfo.IdString, PipeDirection.InOut))
            {
                pipe.Connect(5000);
                var writer = new StreamWriter(pipe) { AutoFlush = true };
                writer.WriteLine("ServiceCallTracingOnOff;TracingActive=false");
                var reader = new StreamReader(pipe);
                // ReadToEndAsync completes only when the server side closes the pipe, so a
                // successful wait means the whole answer has arrived. AutoFlush on the writer is
                // what sends the line at once.
                Task<string> read = reader.ReadToEndAsync();
                Assert.True(read.Wait(10000), "no answer on the service call pipe");
                response = read.Result;
            }

            Assert.Contains("ServiceCallTracingOnOff", response);
            Assert.Contains("TracingOnOffSetSuccessfully", response);
        }

        [Fact]
        public void UnknownServiceCallGivesAnEmptyOrErrorAnswer()
        {
            TestEnvironment.Init();
            string output = ConfigDBFactory.CreateConfigDBInternInstance().ExecuteServiceCall("NoSuchCall;");
            Assert.DoesNotContain("<servicecall", output);
        }
    }
}
