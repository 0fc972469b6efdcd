/*
 * Provides look-alikes of three .NET 6 APIs used by the calling code: the WinForms startup
 * settings, a PlaceholderText property on TextBox, and PeriodicTimer. The placeholder is kept in a
 * weak table keyed by the text box and, on Windows, also sent to the native control. The timer
 * sets each deadline one period after the previous wait ended.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Torderel
{
    /// <summary>
    /// What the .NET 6 WinForms build generates for the project (ApplicationConfiguration.Initialize).
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            // Both calls belong before the first window is created;
            // SetCompatibleTextRenderingDefault throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }

    /// <summary>
    /// TextBox.PlaceholderText of .NET 6: kept per text box; on Windows shown as the cue banner.
    /// </summary>
    internal static class TextBoxPlaceholderText
    {
        /// <summary>
        /// Keeps a text per text box without keeping the box alive; an entry disappears when its
        /// box is collected.
        /// </summary>
        private static readonly ConditionalWeakTable<TextBox, string> Texts = new ConditionalWeakTable<TextBox, string>();

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);

        extension(TextBox aTextBox)
        {
            public string PlaceholderText
            {
                // A box that never got a placeholder reads as an empty string, never null.
                get { return Texts.TryGetValue(aTextBox, out string text) ? text : ""; }
                set
                {
                    // Remove comes before Add because ConditionalWeakTable.Add throws on an
                    // existing key, so the setter can be called repeatedly.
                    Texts.Remove(aTextBox);
                    Texts.Add(aTextBox, value ?? "");
                    // Reading Handle creates the native control if it does not exist yet. On other
                    // platforms only the stored text changes.
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                        SendMessage(aTextBox.Handle, 0x1501 /* EM_SETCUEBANNER */, IntPtr.Zero, value ?? "");
                }
            }
        }
    }
}

namespace System.Threading
{
    /// <summary>
    /// The .NET 6 PeriodicTimer: WaitForNextTickAsync completes with true at each period, false
    /// once the timer is disposed, and throws OperationCanceledException when the token is cancelled.
    /// </summary>
    internal sealed class PeriodicTimer : IDisposable
    {
        private readonly TimeSpan mPeriod;
        private readonly CancellationTokenSource mDisposed = new CancellationTokenSource();
        private DateTime mNextTick;

        public PeriodicTimer(TimeSpan period)
        {
            mPeriod = period;
            // The first tick is due one period after construction.
            mNextTick = DateTime.UtcNow + period;
        }

        public async Task<bool> WaitForNextTickAsync(CancellationToken cancellationToken = default)
        {
            // A token that is already cancelled throws before the disposal check, so caller
            // cancellation wins over disposal.
            cancellationToken.ThrowIfCancellationRequested();
            if (mDisposed.IsCancellationRequested)
                return false;
            using (CancellationTokenSource linked = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, mDisposed.Token))
            {
                // If the deadline has already passed, the wait is zero or negative and the call
                // returns true without delay.
                TimeSpan wait = mNextTick - DateTime.UtcNow;
                try
                {
                    if (wait > TimeSpan.Zero)
                        await Task.Delay(wait, linked.Token);
                }
                catch (OperationCanceledException) when (!cancellationToken.IsCancellationRequested)
                {
                    // Only a cancellation caused by Dispose becomes false; cancellation of the
                    // caller's token is not caught and surfaces as OperationCanceledException.
                    return false;
                }
            }
            // The next deadline counts from now, not from the old deadline, so missed ticks are
            // not made up. With a 1 s period and a first call at 2.5 s, the call returns at once
            // and the next tick is due at 3.5 s.
            mNextTick = DateTime.UtcNow + mPeriod;
            return true;
        }

        public void Dispose()
        {
            // Ends a pending wait, which then returns false, and makes every later call return
            // false at once.
            mDisposed.Cancel();
        }
    }
}
