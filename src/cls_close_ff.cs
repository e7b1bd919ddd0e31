using System;
using System.Diagnostics;

namespace VALLATOR
{
    /// <summary>
    /// Construction alone does the work: every running ffmpeg process is asked to close (one with
    /// no window is ended), and the caller blocks until each one has exited.
    /// </summary>
    class cls_close_ff
    {
        System.Diagnostics.Process[] processes;
        private string procName = "ffmpeg";

        public cls_close_ff()
        {
            //すべてのプロセスを閉じる
            try
            {
                processes = System.Diagnostics.Process.GetProcessesByName(procName);
                foreach (Process process in processes)
                {
                    // A windowless ffmpeg has no main window to close, so it is ended instead.
                    if (!process.CloseMainWindow())
                    {
                        process.Kill();
                    }
                    process.WaitForExit();
                    process.Dispose();
                }
            }
            catch (NullReferenceException)
            {
            }
        }
    }
}
