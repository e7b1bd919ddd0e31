using System;
using System.Diagnostics;

namespace VALLATOR
{
    /// <summary>
    /// Construction alone does the work: every running ffmpeg process is asked to close, and the
    /// caller blocks until each one has exited.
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
                    process.CloseMainWindow();
                    // WaitForExit has no timeout, so a process that ignores CloseMainWindow keeps
                    // the constructor waiting.
                    process.WaitForExit();
                }
            }
            catch (NullReferenceException)
            {
            }
        }
    }
}
