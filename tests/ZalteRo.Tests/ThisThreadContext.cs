using System.Threading;
using System.Windows.Forms;

namespace ZalteRo.Tests
{
    /// <summary>
    /// Hands background-worker completions to the thread that makes it (Mono's own WinForms context
    /// sends them to the thread that first made one, which need not be the test's). Install it before
    /// the form is made; restore the old context after.
    /// </summary>
    internal sealed class ThisThreadContext : SynchronizationContext
    {
        private readonly Control pump = new Control();

        public ThisThreadContext()
        {
            pump.CreateControl();
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            pump.BeginInvoke(d, state);
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }
    }
}
