/*
 * Runs actions queued from any thread on Unity's main thread, inside the Update of a GameObject
 * that survives scene loads. RunOnMainThread adds to one static list under a lock, and Update
 * drains that list once per frame. Configurate must run once, on the main thread, before queued
 * actions are ever executed, because it creates the only object whose Update does the draining.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace App
{
    public class AppMainThreadDispatcher : MonoBehaviour
    {
        public static readonly string OBJECT_NAME = "AppMainThreadDispatcher";

        private static readonly List<Action> callbacks = new List<Action>();
        /// <summary>
        /// Set under the lock but read without it in Update; an action added right after Update
        /// reads false waits one frame.
        /// </summary>
        private static volatile bool isCallbacksPending = false;

        public AppMainThreadDispatcher()
        {
        }

        public static void Configurate()
        {
            var instance = new GameObject(OBJECT_NAME);
            DontDestroyOnLoad(instance);
            instance.hideFlags = HideFlags.NotEditable;
            instance.AddComponent<AppMainThreadDispatcher>();
        }



        public static void RunOnMainThread(Action runnable)
        {
            lock (callbacks)
            {
                callbacks.Add(runnable);
                isCallbacksPending = true;
            }
        }

        private void Start()
        {
            DontDestroyOnLoad(gameObject);
        }

        private void Update()
        {
            if (!isCallbacksPending)
                return;

            Action[] tempCallbacks;
            // The list is copied and cleared under the lock, and the callbacks run after it is
            // released. An action can therefore enqueue more work without deadlocking, and that
            // work runs on the next frame rather than during this loop.
            lock (callbacks)
            {
                if (callbacks.Count < 1)
                    return;

                tempCallbacks = new Action[callbacks.Count];
                callbacks.CopyTo(tempCallbacks);
                callbacks.Clear();
                isCallbacksPending = false;
            }

            foreach (var currentCallback in tempCallbacks)
            {
                // Null actions are accepted by RunOnMainThread and skipped here.
                if (currentCallback == null)
                    continue;
                currentCallback();
            }
        }
    }
}
