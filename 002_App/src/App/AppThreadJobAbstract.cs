using System;
using System.Diagnostics;
using UnityEngine;

namespace App
{
    /// <summary>
    /// Each job registers itself with the watcher in its constructor; the watcher runs it once
    /// IsReady is true.
    /// </summary>
    public abstract class AppThreadJobAbstract : IAppThreadJob
    {
        protected AppThreadJobAbstract()
        {
            Register();
        }

        /// <summary>
        /// -1 means no limit; any positive value lets KeepWaiting return false after that many
        /// milliseconds.
        /// </summary>
        public virtual long TimeLimitMilliseconds
        {
            get { return -1; }
        }

        public virtual bool IsBackground { get; protected set; }

        public virtual bool HasCompleted { get; private set; }

        public virtual bool KeepWaiting
        {
            get
            {
                if (TimeLimitMilliseconds > 0 && stopWatch != null)
                {
                    if (stopWatch.ElapsedMilliseconds >= TimeLimitMilliseconds)
                        return false;
                }
                return !HasCompleted;

            }
        }

        public double TotalElapsedMilliseconds { get; private set; }

        private void Register()
        {
            AppThreadWatcher.AddJob = this;
        }

        /// <summary>
        /// Static lock, so Finish of all jobs and the clean-up after a failed Start are serialized
        /// against each other. StartInternal runs outside it, so a timed-out job can be finished
        /// (and its Clear release what the work waits on) while the work still runs.
        /// </summary>
        private static readonly object locker = new object();

        public void Start()
        {
            try
            {
                // Timing starts just before the work, so it excludes the wait before the
                // thread began.
                stopWatch = Stopwatch.StartNew();
                StartInternal();
            }
            catch (Exception e)
            {
                lock (locker)
                {
                    // An exception from StartInternal marks the job done, so the watcher can
                    // finish it.
                    HasCompleted = true;
                    error += e;
                    Clear();
                }
            }
            finally
            {

            }
        }

        public void Finish()
        {
            lock (locker)
            {
                try
                {
                    FinishInternal();
                }
                catch (Exception e)
                {
                    error += e;
                }
                finally
                {
                    Clear();
                }
            }
        }

        public virtual void Break()
        {
            Complete();
            Clear();
        }

        private string error = string.Empty;
        private Stopwatch stopWatch;
        private TimeSpan timeSpan;

        /// <summary>
        /// Idempotent: only the first call records elapsed time and clears.
        /// </summary>
        protected virtual void Complete()
        {
            if (HasCompleted)
                return;

            HasCompleted = true;

            if(stopWatch != null)
            {
                stopWatch.Stop();
                TotalElapsedMilliseconds = stopWatch.ElapsedMilliseconds;
                stopWatch = null;
            }

            Clear();
        }

        /// <summary>
        /// Успешно завершилась загрузка
        /// </summary>
        public abstract bool CompletedSuccess { get; protected set; }

        /// <summary>
        /// ссылка на ошибку в слуае неуспешной загрузки CompletedSuccess == false
        /// </summary>
        public string Error { get { return error; } }

        /// <summary>
        /// Если запись готова к запуску, true
        /// </summary>
        public bool IsReady{get;protected set; }

        protected abstract void StartInternal();

        protected virtual void FinishInternal()
        {
            Complete();
        }

        protected virtual void Clear()
        {
        }

    }

}
