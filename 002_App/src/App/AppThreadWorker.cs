using UnityEngine;
using System.Threading;

namespace App
{
    /// <summary>
    /// One thread per job, created at registration but started only by the watcher.
    /// </summary>
    public class AppThreadWorker
    {
        private Thread thread;

        public AppThreadWorker(IAppThreadJob job)
        {
            Job = job;
            thread = new Thread(job.Start);
            thread.IsBackground = job.IsBackground;
        }

        public IAppThreadJob Job { get; private set; }

        private void log(string msg)
        {
        }

        public bool IsStart
        { get; private set; }

        public bool IsFinish
        { get; private set; }

        /// <summary>
        /// A dead thread stops the wait even if the job never marked itself complete.
        /// </summary>
        public bool KeepWaiting
        {
            get
            {
                return thread.IsAlive && Job.KeepWaiting;
            }
        }

        public void Start()
        {
            IsStart = true;
            thread.Start();
        }

        public void Finish()
        {
            IsFinish = true;

            // Job.Finish runs before the thread is aborted, so a timed-out job finishes while its
            // thread may still be running.
            if (Job != null)
            {
                var s = "finish " + Job.ToString() + " success " + Job.CompletedSuccess;
                if (!string.IsNullOrEmpty(Job.Error))
                {
                    s += " with error ".ToStylize(Color.red) + Job.Error;
                }

                log(s);
                Job.Finish();
                Job = null;
            }


            // Join waits for the aborted thread, which blocks the calling frame until the abort
            // takes effect. Where aborting is unsupported (.NET), the thread is left to end by
            // itself; Job.Finish has already released what it waits on.
            if (thread != null)
            {
                try { thread.Abort(); thread.Join(); } catch (System.PlatformNotSupportedException) { }
                thread = null;
            }
        }
    }

}
