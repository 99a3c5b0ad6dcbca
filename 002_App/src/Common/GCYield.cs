/*
 * Runs a full garbage collection, then unloads unused assets; a coroutine that yields this object
 * waits until the unload finishes.
 */
using System;
using UnityEngine;

namespace Common {
	public class GCYield : CustomYieldInstruction {
		private AsyncOperation async;

		public GCYield(){
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
			async = Resources.UnloadUnusedAssets();
		}

		public override bool keepWaiting {
			get { return async.isDone == false; }
		}
	}
}
