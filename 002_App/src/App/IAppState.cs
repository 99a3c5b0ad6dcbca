/*
 * Coroutine-driven application state. IsDone is nullable, and Next gives the following state.
 */
using UnityEngine;
using System.Collections;


namespace App
{
	public interface IAppState
	{
		IEnumerator Break();
		IEnumerator UnLoad();
		IEnumerator Load();
		bool? IsDone { get; }
		IAppState Next { get; }
		string Message { get; }
	}
}
