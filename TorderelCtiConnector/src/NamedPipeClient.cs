using System;
using System.IO.Pipes;
using System.Security.Principal;
using System.Text;

namespace Torderel {
    public class NamedPipeClient {
        //
        // P U B L I C
        //

        public static void SendMessage(string aPipeName, string aMessage) {
            if (string.IsNullOrEmpty( aPipeName ))
                throw new Exception("PipeName may not be empty");
            if (string.IsNullOrEmpty(aMessage))
                throw new Exception("Message may not be empty");

            // Anonymous gives the server no identity to impersonate.
            using (var pipeClientStream = new NamedPipeClientStream(".", aPipeName, PipeDirection.Out, PipeOptions.Asynchronous, TokenImpersonationLevel.Anonymous)) {
                // Throws TimeoutException if no server accepts within 1000 ms; the caller sees
                // that exception.
                pipeClientStream.Connect(1000);
                if (pipeClientStream.IsConnected) {
                    // UTF-16 matches the Encoding.Unicode decoding in NamedPipeServer; both ends
                    // must change together.
                    byte[] buffer = Encoding.Unicode.GetBytes(aMessage);
                    pipeClientStream.Write(buffer, 0, buffer.Length);
                    // Blocks until the server has read the bytes, so disposing the stream cannot
                    // cut the message short (Windows; Mono's pipes keep written bytes after close).
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT) pipeClientStream.WaitForPipeDrain();
                } // if (pipeClientStream.IsConnected)
            }
        }
    }
}
