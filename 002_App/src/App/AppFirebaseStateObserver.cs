/*
 * Tracks one named asynchronous operation at a time and also serves as a Unity coroutine yield,
 * with keepWaiting true while the completion flag is null. Start stores the new task name, moves
 * the old one into TaskPrevious and clears completion without notifying anyone. Complete logs the
 * outcome, empties Task and sets Completed, which notifies WhenCompleteEvent subscribers. Log and
 * Error write the same text field and differ only in the error flag passed to log.
 */
using System;
using Firebase;
using System.Collections.Generic;
using UnityEngine;

namespace App
{
	public class AppFirebaseStateObserver : CustomYieldInstruction, IDisposable, App.Game.IAppFirebaseYield, App.Game.ICustomYield
	{
		private bool? completed;
		private string strLog;

		public int lastErrorCode;

		/// <summary>
		/// Each recorded Firebase exception is pushed here, newest on top, while lastErrorCode
		/// mirrors the most recent one.
		/// </summary>
		private Stack<FirebaseException> exceptions = new Stack<FirebaseException>(10);



		public AppFirebaseStateObserver()
		{
		}

		private static void log(string msg, bool error, params object[] args)
		{
		}



		public string Log
		{
			get
			{
				return strLog;
			}
			set
			{
				strLog = value;
				if (!string.IsNullOrEmpty(strLog))
				{
					log(strLog, false);
				}
			}
		}

		public string Error
		{
			get
			{
				return strLog;
			}
			set
			{
				strLog = value;
				if (!string.IsNullOrEmpty(strLog))
				{
					log(strLog, true);
				}

			}
		}


		public FirebaseException Exceptions
		{
			set
			{
				lastErrorCode = value.ErrorCode;
				exceptions.Push(value);
			}
		}
		#region State

		protected bool? Completed
		{
			get { return completed; }
			// Only the first write after Start takes effect. A second Complete neither changes the
			// result nor fires the event again.
			set
			{
				if (completed != null)
					return;
				completed = value;
				if (onCompleteEvent != null)
				{
					onCompleteEvent(this);
				}
			}
		}

		public bool CompletedSuccess
		{
			get
			{
				bool cok = true;
				return Completed == cok;
			}
		}

		public override bool keepWaiting
		{
			get
			{
				return completed == null;

			}
		}

		event Action <AppFirebaseStateObserver> onCompleteEvent;
		public event Action <AppFirebaseStateObserver> WhenCompleteEvent
		{
			// A handler added after completion is called at once, so late subscribers still see
			// the result.
			add
			{
				onCompleteEvent += value;
				if (Completed != null)
					value(this);
			}
			remove
			{
				onCompleteEvent -= value;
			}
		}

		public void Reset()
		{
		}

		public bool HasNotCompletedTaskPrevious
		{
			get
			{
				// Complete empties Task, so TaskPrevious stays empty unless Start ran while the
				// earlier task was still open.
				return !string.IsNullOrEmpty(TaskPrevious);
			}
		}

		public string TaskPrevious
		{
			get;
			private set;
		}

		public string Task
		{
			get;
			private set;
		}

		public void Start(string task)
		{
			TaskPrevious = this.Task;
			this.Task = task;
			Log = task + " started";
			completed = null;
		}

		public void Complete(bool success, string error = "")
		{
			if (!success)
			{
				Error = error;
			}
			Log = Task + " completed " + (success ? " SUCCESS" : " FAIL");
			Task = string.Empty;
			Completed = success;
		}

		#endregion

	#region IDisposable implementation

			public void Dispose ()
			{
			}

			#endregion
		}

}
