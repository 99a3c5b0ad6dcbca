// Working replacement for NGUI's UIPopupList (not NGUI): a list of items and the chosen value;
// choosing a new value runs onChange with UIPopupList.current set. No drop-down is ever opened.
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
	public static UIPopupList current;

	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	[SerializeField] string mSelectedItem;

	public string value { get { return mSelectedItem; } set { Set(value); } }

	public void Set(string value, bool notify = true)
	{
		if (mSelectedItem == value) return;
		mSelectedItem = value;
		if (mSelectedItem == null || !notify || current != null) return;
		current = this;
		try { EventDelegate.Execute(onChange); }
		finally { current = null; }
	}

	public void AddItem(string text) { items.Add(text); }

	public void Clear() { items.Clear(); }

	/// <summary>Closes the open drop-down; none is ever open here.</summary>
	public void CloseSelf() { }
}
