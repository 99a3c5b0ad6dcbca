/*
 * Awaitable markers for Firebase operations: a coroutine yields a FirebaseYield and resumes once
 * Complete records a result, with start and completion logged against real time. FirebaseFail is
 * an already-failed instance that never blocks.
 */
using System;
using App.Login;
using UnityEngine;

namespace App
{
    public class FirebaseFail : FirebaseYield
    {
        /// <summary>
        /// A null info skips the start log, and setting Completed here makes keepWaiting false at
        /// once with CompletedSuccess false.
        /// </summary>
        public FirebaseFail() : base(null)
        {
            Completed = false;
        }
    }

    public class FirebaseYield : CustomYieldInstruction
    {
        public FirebaseYield(string info)
        {
            Info = info;
            
            if (!String.IsNullOrEmpty(Info))
            {
                Debug.LogFormat(StringStyleEx.ToStylize("[FIREBASE] START at {0} : {1}", 
                    Color.yellow), Time.realtimeSinceStartup, Info);
            }
        }

        public string Info { get; private set; }

        protected bool?   Completed    { get; set; }
        public bool CompletedSuccess => Completed == true;

        /// <summary>
        /// Null means still pending; either true or false ends the wait.
        /// </summary>
        public override bool keepWaiting { get { return !Completed.HasValue; } }

        public void Complete(bool success, string result = "")
        {
            Completed = success;
            Debug.LogFormat(StringStyleEx.ToStylize("[FIREBASE] COMPLETE at {0} : SUCCESS {1} RESULT {2}", 
                success? Color.green : Color.magenta), Time.realtimeSinceStartup, success, result);
        }
    }
}
