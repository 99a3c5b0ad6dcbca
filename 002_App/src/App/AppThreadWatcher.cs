/*
 * Keeps one worker thread per registered job and drives them all from Update, which is meant to be
 * called repeatedly. It starts a worker once its job reports ready, then finishes the worker and
 * drops it once it stops waiting. Dispose finishes every remaining worker.
 */
using UnityEngine;
using System.Collections.Generic;

namespace App
{
    public static class AppThreadWatcher
    {
        private static List<AppThreadWorker> workers = new List<AppThreadWorker>(5);

        public static void Update()
        {
            // Walking backwards lets RemoveAt drop the current entry without shifting the entries
            // still to be visited.
            for (int i = workers.Count - 1; i > -1; i--)
            {
                var w = workers[i];

                if(!w.IsStart && w.Job.IsReady)
                {
                    w.Start();
                }

                if (w.IsStart && !w.IsFinish)
                {
                    if (!w.KeepWaiting)
                    {
                        w.Finish();
                       
                        workers.RemoveAt(i);
                    }
                }

            }

        }

        public static IAppThreadJob AddJob
        {
            set
            {
                var worker = new AppThreadWorker(value);
                workers.Add(worker);
            }
        }

        public static void Dispose()
        {
            for (int i = workers.Count - 1; i > -1; i--)
            {
                var w = workers[i];
                w.Finish();
                workers.RemoveAt(i);
            }

        }
    }
}
