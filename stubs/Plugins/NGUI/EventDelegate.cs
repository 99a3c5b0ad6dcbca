// Working replacement for NGUI's EventDelegate (not NGUI): a callback kept in a list that NGUI
// components run when their event happens (button clicks, toggle and popup changes). An entry is
// either a delegate added from code or, as saved in a scene or prefab, a target component and
// the name of its parameterless method, bound on first run.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
	public delegate void Callback();

	public bool oneShot;
	[SerializeField] MonoBehaviour mTarget;
	[SerializeField] string mMethodName;
	[NonSerialized] Callback mCallback;

	public EventDelegate() { }

	public EventDelegate(Callback call) { mCallback = call; }

	bool Matches(Callback callback)
	{
		if (mCallback != null) return mCallback == callback;
		return callback != null && ReferenceEquals(mTarget, callback.Target) && mMethodName == callback.Method.Name;
	}

	public bool Execute()
	{
		if (mCallback == null && mTarget != null && !string.IsNullOrEmpty(mMethodName))
		{
			MethodInfo method = mTarget.GetType().GetMethod(mMethodName,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null) Debug.LogError("EventDelegate: " + mTarget.GetType().Name + " has no method " + mMethodName + "()");
			else mCallback = (Callback)method.CreateDelegate(typeof(Callback), mTarget);
		}
		if (mCallback == null) return false;
		mCallback();
		return true;
	}

	/// <summary>Adds the callback unless the list already holds it; returns its entry.</summary>
	public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }

	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		if (list == null) return null;
		foreach (EventDelegate del in list)
			if (del != null && del.Matches(callback)) return del;
		EventDelegate ed = new EventDelegate(callback) { oneShot = oneShot };
		list.Add(ed);
		return ed;
	}

	public static bool Remove(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return false;
		for (int i = 0; i < list.Count; ++i)
		{
			if (list[i] != null && list[i].Matches(callback))
			{
				list.RemoveAt(i);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Runs every entry in order, as NGUI does: an entry that removes itself or others while
	/// running does not make the loop skip or repeat one, one-shot entries are dropped after
	/// running, and an exception is logged without stopping the rest.
	/// </summary>
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		for (int i = 0; i < list.Count; )
		{
			EventDelegate del = list[i];
			if (del != null)
			{
				try { del.Execute(); }
				catch (Exception ex) { Debug.LogError(ex.ToString()); }
				if (i >= list.Count) break;
				if (list[i] != del) continue;
				if (del.oneShot) { list.RemoveAt(i); continue; }
			}
			++i;
		}
	}
}
