/*
 * Lets CustomYieldInstruction objects and IEnumerator iterators run without the caller owning a
 * MonoBehaviour. Run hands each one to a hidden handler object, which is created on first use and
 * kept across scene loads. That handler polls everything from one coroutine once per frame.
 * Instructions are dropped once keepWaiting turns false, while iterators are stepped and dropped
 * when exhausted.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Common
{
    public static class CustomYieldEx
    {
        public static void Run(this CustomYieldInstruction @yield)
        {
            CustomYieldHandler.Add(@yield);
        }
        public static void Run(this IEnumerator @yield)
        {
            CustomYieldHandler.Add(@yield);
        }
    }
    public class CustomYieldHandler : MonoBehaviour
    {
        /// <summary>
        /// Created lazily by Instance; the first Run creates a GameObject, which Unity allows only
        /// on the main thread.
        /// </summary>
        static CustomYieldHandler instance;
        List<CustomYieldInstruction> yields = new List<CustomYieldInstruction>(50);
        List<IEnumerator> ienums = new List<IEnumerator>(50);
        public static void Add(CustomYieldInstruction iyield)
        {
            Instance.yields.Add(iyield);
        }
        public static void Add(IEnumerator ienum)
        {
            Instance.ienums.Add(ienum);
        }

        static CustomYieldHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GameObject("YieldHandler").AddComponent<CustomYieldHandler>();
                    // HideAndDontSave keeps the object out of the hierarchy and out of saved
                    // scenes. DontDestroyOnLoad keeps the polling alive across scene changes.
                    instance.gameObject.hideFlags = HideFlags.HideAndDontSave;
                    instance.StartCoroutine(instance.Processing());
                    DontDestroyOnLoad(instance);
                }
                return instance;
            }
        }

        IEnumerator Processing()
        {
            while (true)
            {
                // 내부 조건비교로 Wait하는 YieldInstruction 들을 관리
                for (int i = yields.Count - 1; 0 < i + 1; i--)
                {
                    // Each list is walked backwards (0 < i + 1 means i >= 0) so that RemoveAt does
                    // not shift entries that are still unvisited. Items added during a pass sit
                    // past the starting index and are first checked on the next frame.
                    if (!yields[i].keepWaiting) // not yield
                        yields.RemoveAt(i);
                }
                for (int i = ienums.Count - 1; 0 < i + 1; i--)
                {
                    // A null Current means the iterator has not started or last yielded null, so
                    // it is stepped once per frame. For example, an iterator with two yield return
                    // null statements finishes on the third frame.
                    if (ienums[i].Current == null && !ienums[i].MoveNext()) // false 는 done
                    {
                        ienums.RemoveAt(i);
                    }
                    else if (ienums[i].Current is CustomYieldInstruction)
                    {
                        // A nested instruction pauses the iterator until its keepWaiting is false.
                        // The iterator is then stepped in that same frame.
                        if (!(ienums[i].Current as CustomYieldInstruction).keepWaiting)
                        {
                            if (!ienums[i].MoveNext()) // false 는 done
                                ienums.RemoveAt(i);
                        }
                    }
                    else if (ienums[i].Current != null)
                    {
                        // Any other yielded object, such as WaitForSeconds, is not waited on. It
                        // is logged as an error and the iterator is stepped at once.
                        Debug.LogError("need implementation:" + ienums[i].Current.GetType());
                        if (!ienums[i].MoveNext()) // false 는 done
                            ienums.RemoveAt(i);
                    }
                }
                yield return null;
            }
        }
    }
}
