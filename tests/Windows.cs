using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// OpenForms is process-wide, so the tests run serially.
    /// </summary>
    static class Windows
    {
        // Acts on the next window that opens, from within its message loop, as a user would.
        internal static void OnNext(Action<Form> oAct)
        {
            // A WinForms timer ticks inside a modal dialog's message loop. It acts once, on the
            // newest open form.
            Timer oTimer = new Timer { Interval = 50 };
            oTimer.Tick += (s, e) =>
            {
                if (Application.OpenForms.Count == 0) return;
                oTimer.Dispose();
                oAct(Application.OpenForms[Application.OpenForms.Count - 1]);
            };
            oTimer.Start();
        }
    }
}
