// Working replacement for NGUI's UIButton (not NGUI): when clicked (the OnClick message) an enabled
// button runs the game's global click hook (OnClickDefaultCallback, a local NGUI extension used
// for click sounds) and then its onClick delegates; it swaps its sprite when enabled or disabled.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public static Action OnClickDefaultCallback;

	public List<EventDelegate> onClick = new List<EventDelegate>();
	public string disabledSprite;
	[SerializeField] string mNormalSprite;
	[SerializeField] bool mIsEnabled = true;

	public string normalSprite
	{
		get { return mNormalSprite; }
		set { mNormalSprite = value; UpdateSprite(); }
	}

	public bool isEnabled
	{
		get { return enabled && mIsEnabled; }
		set { mIsEnabled = value; UpdateSprite(); }
	}

	void UpdateSprite()
	{
		UISprite sprite = GetComponent<UISprite>();
		string name = mIsEnabled || string.IsNullOrEmpty(disabledSprite) ? mNormalSprite : disabledSprite;
		if (sprite != null && !string.IsNullOrEmpty(name)) sprite.spriteName = name;
	}

	/// <summary>Public so a host or test can click; NGUI sends it as a message.</summary>
	public void OnClick()
	{
		if (!isEnabled) return;
		if (OnClickDefaultCallback != null) OnClickDefaultCallback();
		EventDelegate.Execute(onClick);
	}
}
