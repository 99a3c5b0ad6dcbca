// Working replacement for NGUI's UIToggle (not NGUI): an on/off value that flips when clicked,
// runs onChange with UIToggle.current set to itself when the value changes, and keeps only one
// toggle of a non-zero group on. The starting value (startsActive) is applied and announced at
// Start, as NGUI does. Set(..., ignoreCallbacks: true) changes the value without running onChange
// (the game's callers use that name for NGUI's notify: false).
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	static readonly List<UIToggle> list = new List<UIToggle>();
	public static UIToggle current;

	public int group = 0;
	public bool startsActive = false;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	bool mIsActive = true;
	bool mStarted = false;

	public bool value
	{
		get { return mStarted ? mIsActive : startsActive; }
		// The last toggle that is on in a group cannot be switched off by itself.
		set { if (!mStarted || group == 0 || value) Set(value); }
	}

	void OnEnable() { list.Add(this); }

	void OnDisable() { list.Remove(this); }

	void Start()
	{
		if (mStarted) return;
		mIsActive = !startsActive;
		mStarted = true;
		Set(startsActive);
	}

	public void OnClick()
	{
		if (enabled) value = !value;
	}

	public void Set(bool state, bool ignoreCallbacks = false)
	{
		if (!mStarted)
		{
			startsActive = state;
			return;
		}
		if (mIsActive == state) return;
		if (group != 0 && state)
		{
			foreach (UIToggle other in list.ToArray())
				if (other != this && other.group == group) other.Set(false, ignoreCallbacks);
		}
		mIsActive = state;
		if (!ignoreCallbacks && current == null)
		{
			current = this;
			try { EventDelegate.Execute(onChange); }
			finally { current = null; }
		}
	}
}
