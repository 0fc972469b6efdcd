using System;
using System.IO;
using System.IO.Pipes;
using System.Security.Principal;
using System.Text;
using Torderel.Models;

namespace Torderel {
    /// <summary>
    /// Accepts one client at a time, reads one message, raises OnMessageReceived, then disconnects
    /// and waits for the next client.
    /// </summary>
    internal class NamedPipeServer : IDisposable {
        //
        // C L A S S E S
        //

        protected class Info {
            //
            // P U B L I C
            //
            public readonly byte[] Buffer;

            /// <summary>
            /// Gathers the chunks of one message, since a message can be longer than the 2048-byte
            /// read buffer.
            /// </summary>
            public readonly StringBuilder StringBuilder;

            public Info() {
                this.Buffer = new byte[cReadBufferSize];
                this.StringBuilder = new StringBuilder();
            }
        }

        //
        // C O N S T A N T S
        //

        private const int cReadBufferSize = 2048;

        //
        // P R I V A T E
        //

        private readonly object mStreamLock = new object();

        private NamedPipeServerStream mPipeServerStream;
        private readonly string mPipeName;
        private bool mStopping;

        //
        // P U B L I C
        //

        public NamedPipeServer(string aPipeName) {
            if (string.IsNullOrEmpty(aPipeName))
                throw new ArgumentException("PipeName must have a value");
            mPipeName = aPipeName;
        }

        public void Start() {
            try {
                FireGuiLogEvent($"Starting NamedPipeServer {mPipeName}");

                // maxNumberOfServerInstances is 1, so a second server with the same name fails
                // here and only logs the exception. Byte mode: Mono has no message mode, so a
                // message ends where the client closes its end.
                mPipeServerStream = new NamedPipeServerStream(mPipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous, 4096, 4096);
                mPipeServerStream.BeginWaitForConnection(WaitForConnectionCallBack, null);

            } catch (Exception aException) {
                FireGuiLogEvent($"Exception in NamedPipeServer.Start():  {aException.Message}");
            }
        } // public void Start()

        public void Stop() {
            try {
                FireGuiLogEvent($"Stopping NamedPipeServer {mPipeName}");

                // Set before closing so the callbacks that run when the pending wait or read ends
                // do not reconnect.
                mStopping = true;
                
                try { 
                    // Throws NullReferenceException when Start failed or never ran; the outer
                    // catch only logs it.
                    if (mPipeServerStream.IsConnected)
                        mPipeServerStream.Disconnect();
                } finally {
                    mPipeServerStream.Close();
                    FireGuiLogEvent("[NamedPipeServer Closed]");
                }

            } catch (Exception aException) { 
                FireGuiLogEvent($"Exception in NamedPipeServer.Stop():  {aException.Message}");
            }
        } // public void Stop()

        //
        // E V E N T S
        //

        public event EventHandler<MessageEventArgs>? OnGuiLog;
        public event EventHandler<MessageEventArgs>? OnMessageReceived;

        //
        // P R O T E C T E D
        //

        /// <summary>
        /// Save one message to logfile.
        /// </summary>
        /// <param name="aPath"></param>
        /// <param name="aMessage"></param>
        protected void LogFile(string aPath, string aMessage) {
            if (!File.Exists(aPath)) {
                using (StreamWriter aStreamWriter = File.CreateText(aPath)) {
                    aStreamWriter.WriteLine(aMessage);
                }
            } // if (!File.Exists(aPath))
        } // protected void LogFile(string aPath, string aMessage)

        protected void BeginRead(Info aInfo) {
            try {
                this.mPipeServerStream.BeginRead(aInfo.Buffer, 0, cReadBufferSize, new AsyncCallback(EndReadCallBack), aInfo);
            } catch (Exception aException) { 
                FireGuiLogEvent($"Exception:  {aException.Message}");
            }
        }

        protected void EndReadCallBack(IAsyncResult aResult) {
            int aBytesRead;
            try {
                aBytesRead = mPipeServerStream.EndRead(aResult);
            } catch (Exception) when (mStopping) {
                // Stop closed the stream while this read was pending.
                return;
            }

            if (aBytesRead > 0) {                
                Info aInfo = (Info)aResult.AsyncState;
                // A UTF-16 character split across two 2048-byte reads decodes wrongly, because
                // each chunk is decoded alone.
                aInfo.StringBuilder.Append(Encoding.Unicode.GetString(aInfo.Buffer, 0, aBytesRead));

                // The message is complete when the client closes its end (0 bytes read below).
                BeginRead(aInfo);
            } else {
                Info aInfo = (Info)aResult.AsyncState;
                if (aInfo.StringBuilder.Length > 0) {
                    // Trailing NUL characters are stripped in case the sender padded the message.
                    // A client can send only one message per connection.
                    FireMessageReceivedEvent(aInfo.StringBuilder.ToString().TrimEnd('\0'));
                }

                if (!mStopping) {
                    lock (mStreamLock) {
                        // Checked again inside the lock because Stop may have set the flag after
                        // the first check.
                        if (!mStopping) {
                            FireGuiLogEvent("[NamedPipeServer ClientDisconnected]");
                            mPipeServerStream.Disconnect();
                            mPipeServerStream.BeginWaitForConnection(WaitForConnectionCallBack, null);
                        } // if (!mStopping)
                    } // lock (mStreamLock)
                } // if (!mStopping)
            }
        }

        protected void WaitForConnectionCallBack(IAsyncResult aResult) {
            if (!mStopping) {
                lock (mStreamLock) {
                    if (!mStopping) {
                        // Runs also when Close cancels the pending wait; the mStopping checks keep
                        // EndWaitForConnection from being called on the closed stream.
                        mPipeServerStream.EndWaitForConnection(aResult);
                        FireGuiLogEvent("[NamedPipeServer ClientConnected]");
                        // A fresh Info per connection so text from an earlier client never leaks
                        // into the next message.
                        BeginRead(new Info());
                    } // if (!mStopping)
                } // lock (mStreamLock)
            } // if (!mStopping)
        }

        //
        // P R O T E C T E D
        //

        protected void FireGuiLogEvent(string aMessage) {
            if (this.OnGuiLog != null) 
                this.OnGuiLog(this, new MessageEventArgs { Message = aMessage });
        }

        protected void FireMessageReceivedEvent(string aMessage) {
            if (this.OnMessageReceived != null)
                this.OnMessageReceived(this, new MessageEventArgs { Message = aMessage });
        }

        //
        // I M P L E M E N T I N G   I D i s p o s a b l e
        //
        protected virtual void Dispose(bool aDisposing) {
            if (aDisposing) {
                if (this.mPipeServerStream != null) {
                    this.mPipeServerStream.Dispose();
                }
            } // if (aDisposing)
        } // protected virtual void Dispose(bool aDisposing)

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
