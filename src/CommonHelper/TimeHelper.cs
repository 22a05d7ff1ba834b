/*
 * Runs a callback every given span on the UI thread: a one-second WinForms timer counts the span
 * down, and RunWork and StopWork enable or disable it.
 */
using System;
using System.Windows.Forms;

namespace CommonHelper
{
    class TimeHelper
    {
        System.Windows.Forms.Timer tmReduce = new System.Windows.Forms.Timer();

        public void LoopDoWork(TimeSpan ts, MethodInvoker mWork)
        {
            tmReduce.Interval = 1000;
            TimeSpan tsTempMark = ts;
            tmReduce.Tick += (sender, e) =>
                {
                    ts = ts.Subtract(new TimeSpan(0, 0, 1));
                    if (ts.TotalSeconds <= 0)
                    {
                        // Reset before calling mWork, so the next countdown restarts from the full
                        // span.
                        ts = tsTempMark;
                        mWork();
                    }
                };
        }

        public void RunWork()
        {
            tmReduce.Enabled = true;
        }

        public void StopWork()
        {
            tmReduce.Enabled = false;
        }
    }
}
