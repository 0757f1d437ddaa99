using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Runs the Windows Forms tests on one thread, so that the editor's static forms stay on the
// thread that made them, and answers their modal dialogs from a Windows Forms timer.
internal static class Ui
{
    private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
    private static Exception failure;
    private static System.Windows.Forms.Timer timer;

    static Ui()
    {
        Application.ThreadException += (s, e) => failure = failure ?? e.Exception;
        var thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
        thread.IsBackground = true;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    public static void Run(Action test)
    {
        failure = null;
        var done = new ManualResetEventSlim();
        work.Add(() =>
        {
            try { test(); }
            catch (Exception e) { failure = failure ?? e; }
            timer?.Dispose();
            done.Set();
        });
        if (!done.Wait(TimeSpan.FromMinutes(1))) throw new TimeoutException();
        if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
    }

    // Each step acts on the next dialog on top, in order. A step that opens a dialog posts
    // that with BeginInvoke. After a failure, past the last step, or when
    // five seconds pass without a new dialog, the dialog on top is cancelled.
    public static void Drive(params Action<Form>[] steps)
    {
        timer?.Dispose();
        timer = new System.Windows.Forms.Timer { Interval = 100 };
        int next = 0, idle = 0;
        Form last = null;
        timer.Tick += (s, e) =>
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            if (++idle == 50) failure = failure ?? new TimeoutException("no dialog after step " + next);
            if (top == null || (top == last && failure == null)) return;
            last = top;
            idle = 0;
            try
            {
                if (failure != null || next == steps.Length) throw failure ?? new InvalidOperationException("unexpected dialog " + top);
                steps[next++](top);
            }
            catch (Exception ex)
            {
                failure = failure ?? ex;
                top.DialogResult = DialogResult.Cancel;
            }
        };
        timer.Start();
    }

    public static void PostClick(Control control)
    {
        control.BeginInvoke(new Action(() => new Clicker().Raise(control)));
    }

    private class Clicker : Control
    {
        public void Raise(Control control) { InvokeOnClick(control, EventArgs.Empty); }
    }
}
