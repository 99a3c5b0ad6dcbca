/*
 * Job contract with Start and Finish calls, a millisecond time limit, completion flags and an
 * error string.
 */
using UnityEngine;


namespace App
{
	public interface IAppThreadJob
	{
		bool HasCompleted { get; }
		long TimeLimitMilliseconds { get; }
		bool IsBackground { get; }
		bool KeepWaiting { get; }
		bool CompletedSuccess { get; }
		void Start();
		void Finish();
		string Error { get; }
		bool IsReady { get; }
	}
}
